/*
 * Exposes an XslCompiledTransform through IXslCompiledTransformWrapper so stylesheet loading and
 * transforms can be replaced in tests. A Load overload must run before any Transform, and each
 * Load replaces the stylesheet loaded before it. Once loading is complete, Transform calls read
 * the loaded stylesheet and do not change it, so one loaded instance can serve many transforms.
 * CompileToType is static and ignores the wrapped instance; its output can later be loaded through
 * Load(Type) or Load(MethodInfo, ...).
 */
using System.CodeDom.Compiler;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;

namespace TalraLio.Core.Wrappers
{
    public class XslCompiledTransformWrapper : IXslCompiledTransformWrapper
    {
        private readonly XslCompiledTransform _instance;

        /// <summary>
        /// enableDebug true makes the compiled stylesheet steppable in a debugger. The
        /// parameterless constructor passes false.
        /// </summary>
        public XslCompiledTransformWrapper(bool enableDebug) { _instance = new XslCompiledTransform(enableDebug); }

        public XslCompiledTransformWrapper() : this(false)
        {
        }

        /// <summary>
        /// Output settings taken from the loaded stylesheet's xsl:output element.
        /// </summary>
        public XmlWriterSettings OutputSettings => _instance.OutputSettings;

        /// <summary>
        /// Temporary files produced while loading, which the caller may delete.
        /// </summary>
        public TempFileCollection TemporaryFiles => _instance.TemporaryFiles;

        /// <summary>
        /// Compiles the stylesheet into the given TypeBuilder and returns the compiler errors
        /// instead of throwing them.
        /// </summary>
        public CompilerErrorCollection CompileToType(XmlReader stylesheet, XsltSettings settings, XmlResolver stylesheetResolver, bool debug, TypeBuilder typeBuilder,
            string scriptAssemblyPath)
        {
            return XslCompiledTransform.CompileToType(stylesheet, settings, stylesheetResolver, debug, typeBuilder, scriptAssemblyPath);
        }

        /// <summary>
        /// Overloads without XsltSettings use XsltSettings.Default, which disables the document()
        /// function and embedded scripts.
        /// </summary>
        public void Load(IXPathNavigable stylesheet)
        {
            _instance.Load(stylesheet);
        }

        public void Load(string stylesheetUri)
        {
            _instance.Load(stylesheetUri);
        }

        /// <summary>
        /// Loads a stylesheet type produced earlier, for example by CompileToType.
        /// </summary>
        public void Load(System.Type compiledStylesheet)
        {
            _instance.Load(compiledStylesheet);
        }

        public void Load(XmlReader stylesheet)
        {
            _instance.Load(stylesheet);
        }

        /// <summary>
        /// settings can enable document() or scripts; the resolver resolves xsl:import and
        /// xsl:include.
        /// </summary>
        public void Load(IXPathNavigable stylesheet, XsltSettings settings, XmlResolver stylesheetResolver)
        {
            _instance.Load(stylesheet, settings, stylesheetResolver);
        }

        /// <summary>
        /// Loads a precompiled stylesheet from its execute method, query data and early-bound
        /// types.
        /// </summary>
        public void Load(MethodInfo executeMethod, byte[] queryData, System.Type[] earlyBoundTypes)
        {
            _instance.Load(executeMethod, queryData, earlyBoundTypes);
        }

        public void Load(string stylesheetUri, XsltSettings settings, XmlResolver stylesheetResolver)
        {
            _instance.Load(stylesheetUri, settings, stylesheetResolver);
        }

        public void Load(XmlReader stylesheet, XsltSettings settings, XmlResolver stylesheetResolver)
        {
            _instance.Load(stylesheet, settings, stylesheetResolver);
        }

        /// <summary>
        /// When output goes to an XmlWriter, the writer's own settings apply and xsl:output is
        /// ignored.
        /// </summary>
        public void Transform(IXPathNavigable input, XmlWriter results)
        {
            _instance.Transform(input, results);
        }

        /// <summary>
        /// Writes the result to resultsFile, creating or overwriting it, and follows xsl:output.
        /// </summary>
        public void Transform(string inputUri, string resultsFile)
        {
            _instance.Transform(inputUri, resultsFile);
        }

        public void Transform(string inputUri, XmlWriter results)
        {
            _instance.Transform(inputUri, results);
        }

        public void Transform(XmlReader input, XmlWriter results)
        {
            _instance.Transform(input, results);
        }

        /// <summary>
        /// The argument list supplies xsl:param values and extension objects; null means none.
        /// </summary>
        public void Transform(IXPathNavigable input, XsltArgumentList arguments, System.IO.Stream results)
        {
            _instance.Transform(input, arguments, results);
        }

        public void Transform(IXPathNavigable input, XsltArgumentList arguments, System.IO.TextWriter results)
        {
            _instance.Transform(input, arguments, results);
        }

        public void Transform(IXPathNavigable input, XsltArgumentList arguments, XmlWriter results)
        {
            _instance.Transform(input, arguments, results);
        }

        public void Transform(string inputUri, XsltArgumentList arguments, System.IO.Stream results)
        {
            _instance.Transform(inputUri, arguments, results);
        }

        public void Transform(string inputUri, XsltArgumentList arguments, System.IO.TextWriter results)
        {
            _instance.Transform(inputUri, arguments, results);
        }

        public void Transform(string inputUri, XsltArgumentList arguments, XmlWriter results)
        {
            _instance.Transform(inputUri, arguments, results);
        }

        public void Transform(XmlReader input, XsltArgumentList arguments, System.IO.Stream results)
        {
            _instance.Transform(input, arguments, results);
        }

        public void Transform(XmlReader input, XsltArgumentList arguments, System.IO.TextWriter results)
        {
            _instance.Transform(input, arguments, results);
        }

        public void Transform(XmlReader input, XsltArgumentList arguments, XmlWriter results)
        {
            _instance.Transform(input, arguments, results);
        }

        /// <summary>
        /// documentResolver resolves the document() function and xsl:import or xsl:include
        /// references met while transforming.
        /// </summary>
        public void Transform(IXPathNavigable input, XsltArgumentList arguments, XmlWriter results, XmlResolver documentResolver)
        {
            _instance.Transform(input, arguments, results, documentResolver);
        }

        public void Transform(XmlReader input, XsltArgumentList arguments, XmlWriter results, XmlResolver documentResolver)
        {
            _instance.Transform(input, arguments, results, documentResolver);
        }
    }
}
