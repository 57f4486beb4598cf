/*
 * Converts objects to JSON strings and back to a requested type.
 */
namespace TalraLio.Core.Json
{
    public interface IJsonSerializer
    {
        string Serialize(object value);
        T Deserialize<T>(string value);
    }
}
