/*
 * Declares the System.Xml.XmlReader surface as an interface. A caller creates a reader with one of
 * the Create methods, advances it with Read or the ReadTo methods, inspects the current node
 * through the properties and attribute accessors, and finishes with Close. Unlike XmlReader, the
 * Create factories are instance members, so an existing IXMLReader object is needed to make
 * another one.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace TalraLio.Core.Wrappers
{
    public interface IXMLReader
    {
        /// <summary>
        /// These properties describe the node the reader is currently positioned on, as XmlReader's
        /// do, so they must be read again after each Read or MoveTo call.
        /// </summary>
        int AttributeCount { get; }
        string BaseURI { get; }
        bool CanReadBinaryContent { get; }
        bool CanReadValueChunk { get; }
        bool CanResolveEntity { get; }
        int Depth { get; }
        bool EOF { get; }
        bool HasAttributes { get; }
        bool HasValue { get; }
        bool IsDefault { get; }
        bool IsEmptyElement { get; }
        string LocalName { get; }
        string Name { get; }
        string NamespaceURI { get; }
        XmlNameTable NameTable { get; }
        XmlNodeType NodeType { get; }
        string Prefix { get; }
        char QuoteChar { get; }
        ReadState ReadState { get; }
        IXmlSchemaInfo SchemaInfo { get; }
        XmlReaderSettings Settings { get; }
        string Value { get; }
        System.Type ValueType { get; }
        string XmlLang { get; }
        XmlSpace XmlSpace { get; }
        /// <summary>
        /// The three indexers return the same values as the matching GetAttribute overloads: by
        /// position, by qualified name, or by local name and namespace URI.
        /// </summary>
        string this[int i] { get; }
        string this[string name] { get; }
        string this[string name, string namespaceUri] { get; }
        string GetAttribute(int i);
        string GetAttribute(string name);
        string GetAttribute(string name, string namespaceUri);
        bool IsName(string str);
        bool IsNameToken(string str);
        bool IsStartElement();
        bool IsStartElement(string name);
        bool IsStartElement(string localname, string ns);
        string LookupNamespace(string prefix);
        /// <summary>
        /// MoveToAttribute by index returns nothing, while the name-based overloads report through
        /// bool whether the attribute was found; MoveToElement returns the reader from an attribute
        /// to its owning element.
        /// </summary>
        void MoveToAttribute(int i);
        bool MoveToAttribute(string name);
        bool MoveToAttribute(string name, string ns);
        XmlNodeType MoveToContent();
        bool MoveToElement();
        bool MoveToFirstAttribute();
        bool MoveToNextAttribute();
        /// <summary>
        /// Read advances to the next node and returns false at the end of input; the ReadTo methods
        /// skip forward until a matching element is found or their scope runs out.
        /// </summary>
        bool Read();
        bool ReadAttributeValue();
        /// <summary>
        /// The ReadContentAs methods convert the text at the current position and leave the reader
        /// after it, while the ReadElementContentAs methods consume a whole text-only element,
        /// optionally checking its local name and namespace, and move past its end tag.
        /// </summary>
        object ReadContentAs(System.Type returnType, IXmlNamespaceResolver namespaceResolver);
        /// <summary>
        /// The base64 and BinHex readers decode into buffer starting at index, return how many
        /// bytes they wrote, at most count, and return 0 once the content is exhausted.
        /// </summary>
        int ReadContentAsBase64(byte[] buffer, int index, int count);
        int ReadContentAsBinHex(byte[] buffer, int index, int count);
        bool ReadContentAsBoolean();
        System.DateTime ReadContentAsDateTime();
        decimal ReadContentAsDecimal();
        double ReadContentAsDouble();
        float ReadContentAsFloat();
        int ReadContentAsInt();
        long ReadContentAsLong();
        object ReadContentAsObject();
        string ReadContentAsString();
        object ReadElementContentAs(System.Type returnType, IXmlNamespaceResolver namespaceResolver);
        object ReadElementContentAs(System.Type returnType, IXmlNamespaceResolver namespaceResolver, string localName, string namespaceUri);
        int ReadElementContentAsBase64(byte[] buffer, int index, int count);
        int ReadElementContentAsBinHex(byte[] buffer, int index, int count);
        bool ReadElementContentAsBoolean();
        bool ReadElementContentAsBoolean(string localName, string namespaceUri);
        System.DateTime ReadElementContentAsDateTime();
        System.DateTime ReadElementContentAsDateTime(string localName, string namespaceUri);
        decimal ReadElementContentAsDecimal();
        decimal ReadElementContentAsDecimal(string localName, string namespaceUri);
        double ReadElementContentAsDouble();
        double ReadElementContentAsDouble(string localName, string namespaceUri);
        float ReadElementContentAsFloat();
        float ReadElementContentAsFloat(string localName, string namespaceUri);
        int ReadElementContentAsInt();
        int ReadElementContentAsInt(string localName, string namespaceUri);
        long ReadElementContentAsLong();
        long ReadElementContentAsLong(string localName, string namespaceUri);
        object ReadElementContentAsObject();
        object ReadElementContentAsObject(string localName, string namespaceUri);
        string ReadElementContentAsString();
        string ReadElementContentAsString(string localName, string namespaceUri);
        string ReadElementString();
        string ReadElementString(string name);
        string ReadElementString(string localname, string ns);
        void ReadEndElement();
        string ReadInnerXml();
        string ReadOuterXml();
        void ReadStartElement();
        void ReadStartElement(string name);
        void ReadStartElement(string localname, string ns);
        string ReadString();
        /// <summary>
        /// ReadSubtree hands back a plain XmlReader rather than an IXMLReader, so code working on a
        /// subtree leaves this interface.
        /// </summary>
        XmlReader ReadSubtree();
        bool ReadToDescendant(string name);
        bool ReadToDescendant(string localName, string namespaceUri);
        bool ReadToFollowing(string name);
        bool ReadToFollowing(string localName, string namespaceUri);
        bool ReadToNextSibling(string name);
        bool ReadToNextSibling(string localName, string namespaceUri);
        int ReadValueChunk(char[] buffer, int index, int count);
        void ResolveEntity();
        void Skip();
        void Close();
        /// <summary>
        /// The Create overloads take the same inputs as XmlReader.Create, namely a stream, a URI, a
        /// text reader or an existing XmlReader, with optional settings, base URI or parser
        /// context.
        /// </summary>
        IXMLReader Create(Stream input);
        IXMLReader Create(string inputUri);
        IXMLReader Create(TextReader input);
        IXMLReader Create(Stream input, XmlReaderSettings settings);
        IXMLReader Create(string inputUri, XmlReaderSettings settings);
        IXMLReader Create(TextReader input, XmlReaderSettings settings);
        IXMLReader Create(XmlReader reader, XmlReaderSettings settings);
        IXMLReader Create(Stream input, XmlReaderSettings settings, string baseUri);
        IXMLReader Create(Stream input, XmlReaderSettings settings, XmlParserContext inputContext);
        IXMLReader Create(string inputUri, XmlReaderSettings settings, XmlParserContext inputContext);
        IXMLReader Create(TextReader input, XmlReaderSettings settings, string baseUri);
        IXMLReader Create(TextReader input, XmlReaderSettings settings, XmlParserContext inputContext);
    }
}
