/*
 * Writes DateTimeOffset values directly and reads them back through a DateTime file time, so every
 * value read carries the local time zone's offset.
 */
using Newtonsoft.Json;
using System;

namespace TalraLio.Core.Json
{
    public class DateTimeOffsetConverter : JsonConverter<DateTimeOffset>
    {
        public override DateTimeOffset ReadJson(JsonReader reader, Type objectType, DateTimeOffset existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // Requires the reader to have parsed the token into a DateTime; the incoming offset is
            // dropped and the value is re-expressed in local time.
            return DateTimeOffset.FromFileTime(((DateTime)reader.Value).ToFileTime());
        }

        public override void WriteJson(JsonWriter writer, DateTimeOffset value, Newtonsoft.Json.JsonSerializer serializer)
        {
            writer.WriteValue(value);
        }
    }
}
