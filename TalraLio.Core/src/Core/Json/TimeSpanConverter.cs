/*
 * Serializes TimeSpan as a count of milliseconds and reads it back from the same form.
 */
using Newtonsoft.Json;
using System;

namespace TalraLio.Core.Json
{
    internal class TimeSpanConverter : JsonConverter<TimeSpan>
    {
        public override void WriteJson(JsonWriter writer, TimeSpan value, Newtonsoft.Json.JsonSerializer serializer)
        {
            // TotalMilliseconds is a double, so 1.5 seconds is written as 1500 and ticks below a
            // millisecond show up as a fraction.
            writer.WriteValue(value.TotalMilliseconds);
        }

        public override TimeSpan ReadJson(JsonReader reader, Type objectType, TimeSpan existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            // A null token value converts to 0, which gives TimeSpan.Zero.
            var value = Convert.ToDouble(reader.Value);
            return TimeSpan.FromMilliseconds(value);
        }
    }
}
