/*
 * Exposes an XmlReader through IXMLReader and forwards each property and method to one wrapped
 * reader. That reader holds all the state: position, current node and read state. A move or read
 * through one member therefore changes what every other member reports. The Create overloads build
 * a new XmlReader from a stream, URI, text reader or another reader and wrap it in a fresh
 * instance, leaving this one untouched. IsName and IsNameToken call static XmlReader checks and
 * never touch the wrapped reader.
 */
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace TalraLio.Core.Wrappers
{
    public class XMLReaderWrapper : IXMLReader
    {
        /// <summary>
        /// Supplied by the constructor or a Create overload. A null reader is accepted here and
        /// fails only when a member is used.
        /// </summary>
        private readonly XmlReader _instance;

        public XMLReaderWrapper(XmlReader instance)
        {
            _instance = instance;
        }

        /// <summary>
        /// Attribute count of the current node; 0 for nodes such as text that carry none.
        /// </summary>
        public int AttributeCount => _instance.AttributeCount;

        public string BaseURI => _instance.BaseURI;

        public bool CanReadBinaryContent => _instance.CanReadBinaryContent;

        public bool CanReadValueChunk => _instance.CanReadValueChunk;

        public bool CanResolveEntity => _instance.CanResolveEntity;

        /// <summary>
        /// Nesting level of the current node: the root element is 0, its children and its
        /// attributes 1.
        /// </summary>
        public int Depth => _instance.Depth;

        /// <summary>
        /// Becomes true once the reader has passed the last node of the input.
        /// </summary>
        public bool EOF => _instance.EOF;

        public bool HasAttributes => _instance.HasAttributes;

        public bool HasValue => _instance.HasValue;

        public bool IsDefault => _instance.IsDefault;

        /// <summary>
        /// True for &lt;a/&gt; but false for &lt;a&gt;&lt;/a&gt;, even though neither has content.
        /// </summary>
        public bool IsEmptyElement => _instance.IsEmptyElement;

        public string LocalName => _instance.LocalName;

        public string Name => _instance.Name;

        public string NamespaceURI => _instance.NamespaceURI;

        public XmlNameTable NameTable => _instance.NameTable;

        /// <summary>
        /// Is None before the first Read.
        /// </summary>
        public XmlNodeType NodeType => _instance.NodeType;

        public string Prefix => _instance.Prefix;

        public char QuoteChar => _instance.QuoteChar;

        /// <summary>
        /// Initial before the first Read, Interactive while reading, EndOfFile at the end, Closed
        /// after Close.
        /// </summary>
        public ReadState ReadState => _instance.ReadState;

        public IXmlSchemaInfo SchemaInfo => _instance.SchemaInfo;

        public XmlReaderSettings Settings => _instance.Settings;

        /// <summary>
        /// Empty string for nodes without a value, such as elements.
        /// </summary>
        public string Value => _instance.Value;

        public System.Type ValueType => _instance.ValueType;

        public string XmlLang => _instance.XmlLang;

        public XmlSpace XmlSpace => _instance.XmlSpace;

        /// <summary>
        /// The indexers are implemented explicitly, so they can be reached only through an
        /// IXMLReader reference and not through the concrete class. An index out of range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        string IXMLReader.this[int i] => _instance[i];

        /// <summary>
        /// Returns null when no attribute has that name.
        /// </summary>
        string IXMLReader.this[string name] => _instance[name];

        string IXMLReader.this[string name, string namespaceUri] => _instance[name, namespaceUri];

        /// <summary>
        /// Reads an attribute value without moving the reader off its element.
        /// </summary>
        public string GetAttribute(int i)
        {
            return _instance.GetAttribute(i);
        }

        /// <summary>
        /// Returns null when the attribute is absent; position is unchanged.
        /// </summary>
        public string GetAttribute(string name)
        {
            return _instance.GetAttribute(name);
        }

        public string GetAttribute(string name, string namespaceUri)
        {
            return _instance.GetAttribute(name, namespaceUri);
        }

        /// <summary>
        /// Checks the string against the XML Name rules only. For example, "a1" passes, while "1a"
        /// fails because a name cannot start with a digit.
        /// </summary>
        public bool IsName(string str)
        {
            return XmlReader.IsName(str);
        }

        /// <summary>
        /// Looser than IsName: "1a" is a valid name token.
        /// </summary>
        public bool IsNameToken(string str)
        {
            return XmlReader.IsNameToken(str);
        }

        /// <summary>
        /// Calls MoveToContent first, so it can skip whitespace, comments and processing
        /// instructions before it tests for a start tag.
        /// </summary>
        public bool IsStartElement()
        {
            return _instance.IsStartElement();
        }

        public bool IsStartElement(string name)
        {
            return _instance.IsStartElement(name);
        }

        public bool IsStartElement(string localname, string ns)
        {
            return _instance.IsStartElement(localname, ns);
        }

        /// <summary>
        /// Returns null when the prefix is not in scope at the current node.
        /// </summary>
        public string LookupNamespace(string prefix)
        {
            return _instance.LookupNamespace(prefix);
        }

        /// <summary>
        /// Returns nothing; an index outside 0 to AttributeCount-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void MoveToAttribute(int i)
        {
            _instance.MoveToAttribute(i);
        }

        /// <summary>
        /// Returns false and leaves the position unchanged when the attribute is missing.
        /// </summary>
        public bool MoveToAttribute(string name)
        {
            return _instance.MoveToAttribute(name);
        }

        public bool MoveToAttribute(string name, string ns)
        {
            return _instance.MoveToAttribute(name, ns);
        }

        /// <summary>
        /// Skips processing instructions, DocumentType nodes, comments and whitespace, and stops at
        /// content such as an element, text, CDATA or end tag. From an attribute it first returns
        /// to the owning element.
        /// </summary>
        public XmlNodeType MoveToContent()
        {
            return _instance.MoveToContent();
        }

        /// <summary>
        /// Returns true only when it moved from an attribute back to its element.
        /// </summary>
        public bool MoveToElement()
        {
            return _instance.MoveToElement();
        }

        public bool MoveToFirstAttribute()
        {
            return _instance.MoveToFirstAttribute();
        }

        /// <summary>
        /// Returns false on the last attribute, and the position stays there.
        /// </summary>
        public bool MoveToNextAttribute()
        {
            return _instance.MoveToNextAttribute();
        }

        /// <summary>
        /// The first call moves to the first node; returns false when no nodes remain.
        /// </summary>
        public bool Read()
        {
            return _instance.Read();
        }

        /// <summary>
        /// Must be on an attribute; splits its value into text and entity reference nodes.
        /// </summary>
        public bool ReadAttributeValue()
        {
            return _instance.ReadAttributeValue();
        }

        /// <summary>
        /// The ReadContentAs family reads text at the current position, joins adjacent text,
        /// whitespace and CDATA, and leaves the reader on the next non-text node. Called on an
        /// element, they throw InvalidOperationException.
        /// </summary>
        public object ReadContentAs(System.Type returnType, IXmlNamespaceResolver namespaceResolver)
        {
            return _instance.ReadContentAs(returnType, namespaceResolver);
        }

        /// <summary>
        /// Decodes up to count bytes into buffer starting at index and returns how many were
        /// written. Call it repeatedly until it returns 0 to read long content in chunks.
        /// </summary>
        public int ReadContentAsBase64(byte[] buffer, int index, int count)
        {
            return _instance.ReadContentAsBase64(buffer, index, count);
        }

        /// <summary>
        /// Same chunked pattern as the Base64 reader, for hexadecimal text.
        /// </summary>
        public int ReadContentAsBinHex(byte[] buffer, int index, int count)
        {
            return _instance.ReadContentAsBinHex(buffer, index, count);
        }

        /// <summary>
        /// Accepts the XML Schema forms true, false, 1 and 0.
        /// </summary>
        public bool ReadContentAsBoolean()
        {
            return _instance.ReadContentAsBoolean();
        }

        public System.DateTime ReadContentAsDateTime()
        {
            return _instance.ReadContentAsDateTime();
        }

        public decimal ReadContentAsDecimal()
        {
            return _instance.ReadContentAsDecimal();
        }

        public double ReadContentAsDouble()
        {
            return _instance.ReadContentAsDouble();
        }

        public float ReadContentAsFloat()
        {
            return _instance.ReadContentAsFloat();
        }

        /// <summary>
        /// Text "42" gives 42; text that cannot be converted throws.
        /// </summary>
        public int ReadContentAsInt()
        {
            return _instance.ReadContentAsInt();
        }

        public long ReadContentAsLong()
        {
            return _instance.ReadContentAsLong();
        }

        public object ReadContentAsObject()
        {
            return _instance.ReadContentAsObject();
        }

        public string ReadContentAsString()
        {
            return _instance.ReadContentAsString();
        }

        /// <summary>
        /// Must start on an element. Reads its text, consumes the end tag and leaves the reader on
        /// the next node; child elements cause an exception.
        /// </summary>
        public object ReadElementContentAs(System.Type returnType, IXmlNamespaceResolver namespaceResolver)
        {
            return _instance.ReadElementContentAs(returnType, namespaceResolver);
        }

        /// <summary>
        /// First checks the element's local name and namespace, and throws XmlException if either
        /// differs.
        /// </summary>
        public object ReadElementContentAs(System.Type returnType, IXmlNamespaceResolver namespaceResolver, string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAs(returnType, namespaceResolver, localName, namespaceUri);
        }

        /// <summary>
        /// Chunked like ReadContentAsBase64, but starts on the element and ends past its end tag
        /// once all content is read.
        /// </summary>
        public int ReadElementContentAsBase64(byte[] buffer, int index, int count)
        {
            return _instance.ReadElementContentAsBase64(buffer, index, count);
        }

        public int ReadElementContentAsBinHex(byte[] buffer, int index, int count)
        {
            return _instance.ReadElementContentAsBinHex(buffer, index, count);
        }

        public bool ReadElementContentAsBoolean()
        {
            return _instance.ReadElementContentAsBoolean();
        }

        /// <summary>
        /// Name-checked variant; the same check applies to each overload below that takes localName
        /// and namespaceUri.
        /// </summary>
        public bool ReadElementContentAsBoolean(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsBoolean(localName, namespaceUri);
        }

        public System.DateTime ReadElementContentAsDateTime()
        {
            return _instance.ReadElementContentAsDateTime();
        }

        public System.DateTime ReadElementContentAsDateTime(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsDateTime(localName, namespaceUri);
        }

        public decimal ReadElementContentAsDecimal()
        {
            return _instance.ReadElementContentAsDecimal();
        }

        public decimal ReadElementContentAsDecimal(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsDecimal(localName, namespaceUri);
        }

        public double ReadElementContentAsDouble()
        {
            return _instance.ReadElementContentAsDouble();
        }

        public double ReadElementContentAsDouble(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsDouble(localName, namespaceUri);
        }

        public float ReadElementContentAsFloat()
        {
            return _instance.ReadElementContentAsFloat();
        }

        public float ReadElementContentAsFloat(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsFloat(localName, namespaceUri);
        }

        public int ReadElementContentAsInt()
        {
            return _instance.ReadElementContentAsInt();
        }

        public int ReadElementContentAsInt(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsInt(localName, namespaceUri);
        }

        public long ReadElementContentAsLong()
        {
            return _instance.ReadElementContentAsLong();
        }

        public long ReadElementContentAsLong(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsLong(localName, namespaceUri);
        }

        public object ReadElementContentAsObject()
        {
            return _instance.ReadElementContentAsObject();
        }

        public object ReadElementContentAsObject(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsObject(localName, namespaceUri);
        }

        public string ReadElementContentAsString()
        {
            return _instance.ReadElementContentAsString();
        }

        public string ReadElementContentAsString(string localName, string namespaceUri)
        {
            return _instance.ReadElementContentAsString(localName, namespaceUri);
        }

        /// <summary>
        /// Reads a text-only element and returns its text; a child element throws XmlException.
        /// </summary>
        public string ReadElementString()
        {
            return _instance.ReadElementString();
        }

        public string ReadElementString(string name)
        {
            return _instance.ReadElementString(name);
        }

        public string ReadElementString(string localname, string ns)
        {
            return _instance.ReadElementString(localname, ns);
        }

        /// <summary>
        /// Requires an end tag at the current node and moves past it; any other node throws
        /// XmlException.
        /// </summary>
        public void ReadEndElement()
        {
            _instance.ReadEndElement();
        }

        /// <summary>
        /// Returns the content markup without the element's own tags, so
        /// &lt;a&gt;&lt;b/&gt;&lt;/a&gt; yields &lt;b/&gt;, and moves past the element.
        /// </summary>
        public string ReadInnerXml()
        {
            return _instance.ReadInnerXml();
        }

        /// <summary>
        /// Like ReadInnerXml but includes the element's tags: &lt;a&gt;&lt;b/&gt;&lt;/a&gt; yields
        /// the whole string.
        /// </summary>
        public string ReadOuterXml()
        {
            return _instance.ReadOuterXml();
        }

        /// <summary>
        /// Checks that the current content node is an element and advances past its start tag;
        /// otherwise throws XmlException.
        /// </summary>
        public void ReadStartElement()
        {
            _instance.ReadStartElement();
        }

        public void ReadStartElement(string name)
        {
            _instance.ReadStartElement(name);
        }

        public void ReadStartElement(string localname, string ns)
        {
            _instance.ReadStartElement(localname, ns);
        }

        /// <summary>
        /// Joins the text of the current element or text node and stops at the next markup.
        /// </summary>
        public string ReadString()
        {
            return _instance.ReadString();
        }

        /// <summary>
        /// Returns a raw XmlReader, not an IXMLReader, over the current element and its
        /// descendants. The outer reader should not be moved until that reader is closed, which
        /// leaves the outer one on the element's end tag.
        /// </summary>
        public XmlReader ReadSubtree()
        {
            return _instance.ReadSubtree();
        }

        /// <summary>
        /// Searches only inside the current element; on false the reader rests on that element's
        /// end tag.
        /// </summary>
        public bool ReadToDescendant(string name)
        {
            return _instance.ReadToDescendant(name);
        }

        public bool ReadToDescendant(string localName, string namespaceUri)
        {
            return _instance.ReadToDescendant(localName, namespaceUri);
        }

        /// <summary>
        /// Searches forward in document order; on false the reader is at the end of input.
        /// </summary>
        public bool ReadToFollowing(string name)
        {
            return _instance.ReadToFollowing(name);
        }

        public bool ReadToFollowing(string localName, string namespaceUri)
        {
            return _instance.ReadToFollowing(localName, namespaceUri);
        }

        /// <summary>
        /// On false the reader rests on the parent's end tag.
        /// </summary>
        public bool ReadToNextSibling(string name)
        {
            return _instance.ReadToNextSibling(name);
        }

        public bool ReadToNextSibling(string localName, string namespaceUri)
        {
            return _instance.ReadToNextSibling(localName, namespaceUri);
        }

        /// <summary>
        /// Reads a large value in pieces; returns the chars written, 0 at the end. Check
        /// CanReadValueChunk first.
        /// </summary>
        public int ReadValueChunk(char[] buffer, int index, int count)
        {
            return _instance.ReadValueChunk(buffer, index, count);
        }

        /// <summary>
        /// Must be on an EntityReference node, and the reader must report CanResolveEntity.
        /// </summary>
        public void ResolveEntity()
        {
            _instance.ResolveEntity();
        }

        /// <summary>
        /// On a start tag, skips the whole element including its children and end tag; on other
        /// nodes it acts like Read.
        /// </summary>
        public void Skip()
        {
            _instance.Skip();
        }

        /// <summary>
        /// Sets ReadState to Closed. Every member that reads afterwards works against a closed
        /// reader.
        /// </summary>
        public void Close()
        {
            _instance.Close();
        }

        /// <summary>
        /// An instance method that uses only its argument, so any wrapper can act as a factory. The
        /// result shares no state with this instance.
        /// </summary>
        public IXMLReader Create(Stream input)
        {
            return new XMLReaderWrapper(XmlReader.Create(input));
        }

        public IXMLReader Create(string inputUri)
        {
            return new XMLReaderWrapper(XmlReader.Create(inputUri));
        }

        public IXMLReader Create(TextReader input)
        {
            return new XMLReaderWrapper(XmlReader.Create(input));
        }

        /// <summary>
        /// A null settings object makes XmlReader.Create use default settings.
        /// </summary>
        public IXMLReader Create(Stream input, XmlReaderSettings settings)
        {
            return new XMLReaderWrapper(XmlReader.Create(input, settings));
        }

        public IXMLReader Create(string inputUri, XmlReaderSettings settings)
        {
            return new XMLReaderWrapper(XmlReader.Create(inputUri, settings));
        }

        public IXMLReader Create(TextReader input, XmlReaderSettings settings)
        {
            return new XMLReaderWrapper(XmlReader.Create(input, settings));
        }

        /// <summary>
        /// Layers a new reader over the given one, so its settings, such as validation, apply on
        /// top.
        /// </summary>
        public IXMLReader Create(XmlReader reader, XmlReaderSettings settings)
        {
            return new XMLReaderWrapper(XmlReader.Create(reader, settings));
        }

        /// <summary>
        /// baseUri is used to resolve relative references such as an external DTD.
        /// </summary>
        public IXMLReader Create(Stream input, XmlReaderSettings settings, string baseUri)
        {
            return new XMLReaderWrapper(XmlReader.Create(input, settings, baseUri));
        }

        /// <summary>
        /// The parser context supplies namespaces, encoding and other context, which allows XML
        /// fragments to be parsed.
        /// </summary>
        public IXMLReader Create(Stream input, XmlReaderSettings settings, XmlParserContext inputContext)
        {
            return new XMLReaderWrapper(XmlReader.Create(input, settings, inputContext));
        }

        public IXMLReader Create(string inputUri, XmlReaderSettings settings, XmlParserContext inputContext)
        {
            return new XMLReaderWrapper(XmlReader.Create(inputUri, settings, inputContext));
        }

        public IXMLReader Create(TextReader input, XmlReaderSettings settings, string baseUri)
        {
            return new XMLReaderWrapper(XmlReader.Create(input, settings, baseUri));
        }

        public IXMLReader Create(TextReader input, XmlReaderSettings settings, XmlParserContext inputContext)
        {
            return new XMLReaderWrapper(XmlReader.Create(input, settings, inputContext));
        }
    }
}
