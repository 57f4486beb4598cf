/*
 * Extends the camel-case contract resolver so that TimeSpan and DateTimeOffset values go through
 * this project's converters, while dictionary keys keep their original spelling.
 */
using NewtonJson = Newtonsoft.Json;

namespace TalraLio.Core.Json
{
    internal class CustomContractResolver : NewtonJson.Serialization.CamelCasePropertyNamesContractResolver
    {
        protected override NewtonJson.Serialization.JsonContract CreateContract(System.Type objectType)
        {
            NewtonJson.Serialization.JsonContract contract = base.CreateContract(objectType);

            if (objectType == typeof(System.TimeSpan))
            {
                contract.Converter = new TimeSpanConverter();
            }
            if (objectType == typeof(System.DateTimeOffset))
            {
                contract.Converter = new DateTimeOffsetConverter();
            }

            return contract;
        }

        /// <summary>
        /// Returning the key unchanged skips the camel-casing the base class would apply, so a key
        /// such as UserName stays UserName.
        /// </summary>
        protected override string ResolveDictionaryKey(string dictionaryKey) => dictionaryKey;
    }
}
