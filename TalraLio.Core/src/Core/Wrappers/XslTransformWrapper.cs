/*
 * Loads an XSLT stylesheet from a file through IFileAccessor and then applies it from one file
 * path to another.
 */
using System.Xml;
using System.Xml.Xsl;

namespace TalraLio.Core.Wrappers
{
    public class XslTransformWrapper : IXslTransformWrapper
    {
        private readonly XslCompiledTransform _xslCompiledTransform;
        private readonly IFileAccessor _fileAccessor;

        public XslTransformWrapper()
        {
            _xslCompiledTransform = new XslCompiledTransform();
            _fileAccessor = new FileAccessor();
        }

        public void Load(string xsltPath)
        {
            // The stream is disposed once Load returns; the compiled stylesheet no longer needs
            // it.
            using (var xsltStream = _fileAccessor.OpenRead(xsltPath))
            {
                var xsltReader = new XmlTextReader(xsltStream);
                // A null resolver stops the reader from fetching external resources, such as a
                // DTD, while it parses the stylesheet.
                xsltReader.XmlResolver = null;
                _xslCompiledTransform.Load(xsltReader);
            }
        }

        public void Transform(string inputPath, string outputPath)
        {
            // Reads and writes by path through XslCompiledTransform directly rather than through
            // _fileAccessor; Load must run first.
            _xslCompiledTransform.Transform(inputPath, outputPath);
        }
    }
}
