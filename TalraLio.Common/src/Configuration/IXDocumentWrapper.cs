using System.Xml.Linq;

namespace TalraLio.Common.Configuration
{
    /// <summary>
    /// Loads and saves XML documents by path, so that code editing configuration files can be
    /// tested without the file system.
    /// </summary>
    public interface IXDocumentWrapper
    {
        XDocument Load(string path);

        void Save(string path, XDocument document);
    }
}
