/*
 * Declares the members of XslCompiledTransform as an interface. Load overloads compile a
 * stylesheet from a reader, URI, navigable document, precompiled type or method. Transform
 * overloads apply it to input given as a reader, URI or navigable document, writing to a stream,
 * text writer, XML writer or file. As with XslCompiledTransform, a Load must succeed before any
 * Transform. CompileToType is static on XslCompiledTransform, so here an implementation forwards
 * it as an instance member.
 */
using System;
using System.Xml.Xsl;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using System.IO;
using System.Reflection.Emit;
using System.CodeDom.Compiler;
using System.Security.Policy;
using System.Security;
using System.Security.Permissions;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Wrapper interface for the XslCompiledTransform stylesheet processor.
    /// </summary>
    public interface IXslCompiledTransformWrapper
    {
        XmlWriterSettings OutputSettings { get; }

        TempFileCollection TemporaryFiles { get; }

        /// <summary>
        /// Compiles the stylesheet into the given TypeBuilder; the resulting method and query data
        /// are what the MethodInfo Load overload accepts.
        /// </summary>
        CompilerErrorCollection CompileToType(XmlReader stylesheet, XsltSettings settings, XmlResolver stylesheetResolver, bool debug, TypeBuilder typeBuilder, string scriptAssemblyPath);

        void Load(IXPathNavigable stylesheet);

        void Load(string stylesheetUri);

        void Load(Type compiledStylesheet);

        void Load(XmlReader stylesheet);

        /// <summary>
        /// The resolver handles xsl:import and xsl:include, while XsltSettings controls whether
        /// document() and embedded script are enabled.
        /// </summary>
        void Load(IXPathNavigable stylesheet, XsltSettings settings,
            XmlResolver stylesheetResolver);

        void Load(MethodInfo executeMethod, byte[] queryData, Type[] earlyBoundTypes);

        void Load(string stylesheetUri, XsltSettings settings,
            XmlResolver stylesheetResolver);

        void Load(XmlReader stylesheet, XsltSettings settings,
            XmlResolver stylesheetResolver);

        void Transform(IXPathNavigable input, XmlWriter results);

        void Transform(string inputUri, string resultsFile);

        void Transform(string inputUri, XmlWriter results);

        void Transform(XmlReader input, XmlWriter results);

        void Transform(IXPathNavigable input, XsltArgumentList arguments,
            Stream results);

        void Transform(IXPathNavigable input, XsltArgumentList arguments,
            TextWriter results);

        void Transform(IXPathNavigable input, XsltArgumentList arguments,
            XmlWriter results);

        void Transform(string inputUri, XsltArgumentList arguments, Stream results);

        void Transform(string inputUri, XsltArgumentList arguments, TextWriter results);

        void Transform(string inputUri, XsltArgumentList arguments, XmlWriter results);

        void Transform(XmlReader input, XsltArgumentList arguments, Stream results);

        void Transform(XmlReader input, XsltArgumentList arguments, TextWriter results);

        void Transform(XmlReader input, XsltArgumentList arguments, XmlWriter results);

        /// <summary>
        /// The documentResolver resolves document() calls made while the transform runs.
        /// </summary>
        void Transform(IXPathNavigable input, XsltArgumentList arguments,
            XmlWriter results, XmlResolver documentResolver);

        void Transform(XmlReader input, XsltArgumentList arguments, XmlWriter results,
            XmlResolver documentResolver);
    }
}
