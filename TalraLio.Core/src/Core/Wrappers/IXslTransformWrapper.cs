using System.Xml.Xsl;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Wrapper interface for the XslTransform class, 
    /// but only those methods and properties that are currently used.
    /// </summary>
    public interface IXslTransformWrapper
    {
        /// <summary>
        /// Covers only the members of the older XslTransform class that the program uses; Load must
        /// run before Transform.
        /// </summary>
        void Load(string xsltPath);

        void Transform(string inputPath, string outputPath);
    }
}
