/*
 * Declares the members of XmlSerializer, static ones included, as instance members, so an
 * implementation forwards each call to a serializer it holds. No Serialize or Deserialize overload
 * takes a type. The type handled is therefore fixed by the serializer the implementation wraps,
 * and Deserialize returns object for the caller to cast.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using System.CodeDom.Compiler;
using System.Reflection;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Interface for the functionality in the XmlSerializer class.
    /// </summary>
    public interface IXmlSerializerWrapper
    {
        /// <summary>
        /// True when the reader is on an element this serializer can read, so callers can test
        /// before calling Deserialize.
        /// </summary>
        bool CanDeserialize(XmlReader xmlReader);
        object Deserialize(Stream stream);
        object Deserialize(TextReader textReader);
        object Deserialize(XmlReader xmlReader);
        object Deserialize(XmlReader xmlReader, string encodingStyle);
        object Deserialize(XmlReader xmlReader, XmlDeserializationEvents events);
        object Deserialize(XmlReader xmlReader, string encodingStyle, XmlDeserializationEvents events);
        /// <summary>
        /// These factory and assembly members are static on XmlSerializer, so an implementation
        /// needs no wrapped instance to serve them.
        /// </summary>
        XmlSerializer[] FromMappings(XmlMapping[] mappings);
        XmlSerializer[] FromMappings(XmlMapping[] mappings, Type type);
        XmlSerializer[] FromTypes(Type[] types);
        Assembly GenerateSerializer(Type[] types, XmlMapping[] mappings);
        Assembly GenerateSerializer(Type[] types, XmlMapping[] mappings, CompilerParameters parameters);
        string GetXmlSerializerAssemblyName(Type type);
        string GetXmlSerializerAssemblyName(Type type, string defaultNamespace);
        void Serialize(Stream stream, object o);

        void Serialize(TextWriter textWriter, object o);
        void Serialize(XmlWriter xmlWriter, object o);

        void Serialize(Stream stream, object o, XmlSerializerNamespaces namespaces);
        void Serialize(TextWriter textWriter, object o, XmlSerializerNamespaces namespaces);
        void Serialize(XmlWriter xmlWriter, object o, XmlSerializerNamespaces namespaces);
        void Serialize(XmlWriter xmlWriter, object o, XmlSerializerNamespaces namespaces, string encodingStyle);
        void Serialize(XmlWriter xmlWriter, object o, XmlSerializerNamespaces namespaces, string encodingStyle, string id);
    }
}
