/*
 * Converts objects to and from JSON text with Newtonsoft.Json. The boolean options of the local
 * JsonSerializerSettings class are turned into a Newtonsoft settings object, which both Serialize
 * and Deserialize pass to JsonConvert. Date values are always handled as UTC, whatever the options
 * say.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace TalraLio.Core.Json
{
    /// <summary>
    /// Settings are built once on first use and reused by every call.
    /// </summary>
    public class JsonSerializer : IJsonSerializer
    {
        /// <summary>
        /// Typed as object, so each call casts it back to the Newtonsoft settings type.
        /// </summary>
        private readonly Lazy<object> _settings;

        public JsonSerializer()
            : this(new JsonSerializerSettings())
        {
        }

        public JsonSerializer(JsonSerializerSettings settings)
        {
            // Checked here because the lazy factory only reads settings on the first call, where a
            // null would fail later.
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            // Lazy is thread-safe by default, so concurrent first calls share one settings
            // instance.
            _settings = new Lazy<object>(() => CreateSettings(settings));
        }

        public string Serialize(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            // The factory only ever returns Newtonsoft settings, so this cast yields that instance
            // rather than null.
            var settings = _settings.Value as Newtonsoft.Json.JsonSerializerSettings;
            return JsonConvert.SerializeObject(value, settings);
        }

        public T Deserialize<T>(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            var settings = _settings.Value as Newtonsoft.Json.JsonSerializerSettings;
            return JsonConvert.DeserializeObject<T>(value, settings);
        }

        /// <summary>
        /// The parameter is this namespace's JsonSerializerSettings, which is why the Newtonsoft
        /// type is fully qualified.
        /// </summary>
        private Newtonsoft.Json.JsonSerializerSettings CreateSettings(JsonSerializerSettings settings)
        {
            // With default options this gives CustomContractResolver, ISO dates, ignored nulls and
            // unindented output.
            return new Newtonsoft.Json.JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                ContractResolver = settings.UseJsTimeSpanFormat ? new CustomContractResolver() : new DefaultContractResolver(),
                DateFormatHandling = settings.UseIsoDateFormat ? DateFormatHandling.IsoDateFormat : DateFormatHandling.MicrosoftDateFormat,
                NullValueHandling = settings.IgnoreNullValues ? NullValueHandling.Ignore : NullValueHandling.Include,
                Formatting = settings.UseIndentation ? Formatting.Indented : Formatting.None,
            };
        }
    }

    /// <summary>
    /// Defaults: millisecond TimeSpans with camelCase, ISO dates, nulls omitted, no indentation.
    /// </summary>
    public class JsonSerializerSettings
    {
        public bool UseJsTimeSpanFormat
        {
            get;
            set;
        } = true;

        public bool UseIsoDateFormat
        {
            get;
            set;
        } = true;

        /// <summary>
        /// When true, properties whose value is null are left out of the serialised text.
        /// </summary>
        public bool IgnoreNullValues
        {
            get;
            set;
        } = true;

        public bool UseIndentation
        {
            get;
            set;
        } = false;
    }
}
