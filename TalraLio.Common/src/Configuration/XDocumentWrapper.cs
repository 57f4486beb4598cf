using System.Xml.Linq;

namespace TalraLio.Common.Configuration
{
    /// <summary>
    /// Reads and writes the documents through XDocument itself.
    /// </summary>
    public class XDocumentWrapper : IXDocumentWrapper
    {
        public XDocument Load(string path)
        {
            return XDocument.Load(path);
        }

        public void Save(string path, XDocument document)
        {
            document.Save(path);
        }
    }
}
