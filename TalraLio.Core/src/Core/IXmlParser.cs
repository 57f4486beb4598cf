/*
 * Declares parsing of XML text into the chosen result type.
 */
namespace TalraLio.Core
{
    public interface IXmlParser<TParseResults>
    {
        TParseResults Parse(string sessionXml);
    }
}
