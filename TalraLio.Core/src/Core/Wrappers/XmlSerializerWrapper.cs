/*
 * Exposes an XmlSerializer through IXmlSerializerWrapper. Each constructor builds one serializer,
 * kept for the wrapper's life and used by every Serialize, Deserialize and CanDeserialize call.
 * FromMappings, FromTypes, GenerateSerializer and GetXmlSerializerAssemblyName forward to static
 * XmlSerializer members, so they ignore that serializer and give the same result on any instance.
 */
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace TalraLio.Core.Wrappers
{
    public class XmlSerializerWrapper : IXmlSerializerWrapper
    {
        private readonly XmlSerializer _xmlSerializer;

        /// <summary>
        /// The serializer is fixed to the type given here; later calls cannot change the type.
        /// </summary>
        public XmlSerializerWrapper(System.Type type) { _xmlSerializer = new XmlSerializer(type); }

        public XmlSerializerWrapper(XmlTypeMapping xmlTypeMapping) { _xmlSerializer = new XmlSerializer(xmlTypeMapping); }

        public XmlSerializerWrapper(System.Type type, string defaultNamespace) { _xmlSerializer = new XmlSerializer(type, defaultNamespace); }

        /// <summary>
        /// extraTypes lists derived types the serializer must recognise when it meets them in
        /// members or input.
        /// </summary>
        public XmlSerializerWrapper(System.Type type, System.Type[] extraTypes) { _xmlSerializer = new XmlSerializer(type, extraTypes); }

        /// <summary>
        /// Overrides replace the type's own XML attributes, so one class can map to a different XML
        /// shape.
        /// </summary>
        public XmlSerializerWrapper(System.Type type, XmlAttributeOverrides overrides) { _xmlSerializer = new XmlSerializer(type, overrides); }

        public XmlSerializerWrapper(System.Type type, XmlRootAttribute root) { _xmlSerializer = new XmlSerializer(type, root); }

        /// <summary>
        /// The null-tolerant combination of the constructors above; location is an extra optional
        /// argument in the last overload.
        /// </summary>
        public XmlSerializerWrapper(System.Type type, XmlAttributeOverrides overrides, System.Type[] extraTypes, XmlRootAttribute root,
            string defaultNamespace) { _xmlSerializer = new XmlSerializer(type, overrides, extraTypes, root, defaultNamespace); }

        public XmlSerializerWrapper(System.Type type, XmlAttributeOverrides overrides, System.Type[] extraTypes, XmlRootAttribute root,
            string defaultNamespace,
            string location) { _xmlSerializer = new XmlSerializer(type, overrides, extraTypes, root, defaultNamespace, location); }

        /// <summary>
        /// Reports whether the reader sits on the root element this serializer expects; it does not
        /// consume input.
        /// </summary>
        public bool CanDeserialize(XmlReader xmlReader)
        {
            return _xmlSerializer.CanDeserialize(xmlReader);
        }

        /// <summary>
        /// Returns object, which the caller casts to the constructed type. Malformed or mismatched
        /// XML throws InvalidOperationException, with the cause as the inner exception.
        /// </summary>
        public object Deserialize(Stream stream)
        {
            return _xmlSerializer.Deserialize(stream);
        }

        public object Deserialize(TextReader textReader)
        {
            return _xmlSerializer.Deserialize(textReader);
        }

        public object Deserialize(XmlReader xmlReader)
        {
            return _xmlSerializer.Deserialize(xmlReader);
        }

        /// <summary>
        /// encodingStyle selects SOAP encoded rules rather than literal XML.
        /// </summary>
        public object Deserialize(XmlReader xmlReader, string encodingStyle)
        {
            return _xmlSerializer.Deserialize(xmlReader, encodingStyle);
        }

        /// <summary>
        /// The events receive unknown nodes, attributes and elements, which would otherwise be
        /// skipped silently.
        /// </summary>
        public object Deserialize(XmlReader xmlReader, XmlDeserializationEvents events)
        {
            return _xmlSerializer.Deserialize(xmlReader, events);
        }

        public object Deserialize(XmlReader xmlReader, string encodingStyle, XmlDeserializationEvents events)
        {
            return _xmlSerializer.Deserialize(xmlReader, encodingStyle, events);
        }

        /// <summary>
        /// Static; returns one serializer for each mapping, in the same order.
        /// </summary>
        public XmlSerializer[] FromMappings(XmlMapping[] mappings)
        {
            return XmlSerializer.FromMappings(mappings);
        }

        public XmlSerializer[] FromMappings(XmlMapping[] mappings, System.Type type)
        {
            return XmlSerializer.FromMappings(mappings, type);
        }

        /// <summary>
        /// Returns one serializer for each type, in the given order.
        /// </summary>
        public XmlSerializer[] FromTypes(System.Type[] types)
        {
            return XmlSerializer.FromTypes(types);
        }

        /// <summary>
        /// Static; compiles serialization code for the types into an assembly.
        /// </summary>
        public Assembly GenerateSerializer(System.Type[] types, XmlMapping[] mappings)
        {
            return XmlSerializer.GenerateSerializer(types, mappings);
        }

        public Assembly GenerateSerializer(System.Type[] types, XmlMapping[] mappings, CompilerParameters parameters)
        {
            return XmlSerializer.GenerateSerializer(types, mappings, parameters);
        }

        /// <summary>
        /// Name of the pregenerated serializer assembly that XmlSerializer would look for for this
        /// type.
        /// </summary>
        public string GetXmlSerializerAssemblyName(System.Type type)
        {
            return XmlSerializer.GetXmlSerializerAssemblyName(type);
        }

        public string GetXmlSerializerAssemblyName(System.Type type, string defaultNamespace)
        {
            return XmlSerializer.GetXmlSerializerAssemblyName(type, defaultNamespace);
        }

        /// <summary>
        /// Writes o as the constructed type. A derived type not declared through extraTypes or
        /// XmlInclude throws InvalidOperationException.
        /// </summary>
        public void Serialize(Stream stream, object o)
        {
            _xmlSerializer.Serialize(stream, o);
        }

        public void Serialize(TextWriter textWriter, object o)
        {
            _xmlSerializer.Serialize(textWriter, o);
        }

        public void Serialize(XmlWriter xmlWriter, object o)
        {
            _xmlSerializer.Serialize(xmlWriter, o);
        }

        /// <summary>
        /// The namespaces set the prefixes that are written. An instance holding only Add("", "")
        /// suppresses the default xsi and xsd declarations.
        /// </summary>
        public void Serialize(Stream stream, object o, XmlSerializerNamespaces namespaces)
        {
            _xmlSerializer.Serialize(stream, o, namespaces);
        }

        public void Serialize(TextWriter textWriter, object o, XmlSerializerNamespaces namespaces)
        {
            _xmlSerializer.Serialize(textWriter, o, namespaces);
        }

        public void Serialize(XmlWriter xmlWriter, object o, XmlSerializerNamespaces namespaces)
        {
            _xmlSerializer.Serialize(xmlWriter, o, namespaces);
        }

        /// <summary>
        /// encodingStyle switches to SOAP encoded output.
        /// </summary>
        public void Serialize(XmlWriter xmlWriter, object o, XmlSerializerNamespaces namespaces, string encodingStyle)
        {
            _xmlSerializer.Serialize(xmlWriter, o, namespaces, encodingStyle);
        }

        /// <summary>
        /// id is passed to the underlying serializer for SOAP encoded output.
        /// </summary>
        public void Serialize(XmlWriter xmlWriter, object o, XmlSerializerNamespaces namespaces, string encodingStyle, string id)
        {
            _xmlSerializer.Serialize(xmlWriter, o, namespaces, encodingStyle, id);
        }
    }
}
