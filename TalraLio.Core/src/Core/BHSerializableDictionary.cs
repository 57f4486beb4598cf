/*
 * Lets a generic dictionary pass through XmlSerializer by implementing IXmlSerializable. WriteXml
 * emits one item element per entry, with key and value children that hold the XmlSerializer output
 * for TKey or TValue. ReadXml consumes exactly that shape and adds each pair to the instance. The
 * caller writes the outer container element, but ReadXml reads both its start and end tags.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

/// <summary>
/// Helper class to generate XML serializable dictionary
/// </summary>
namespace TalraLio.Core
{
    public class BHSerializableDictionary<TKey, TValue>
        : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region IXmlSerializable Members
        /// <summary>
        /// Gets schema for xml serialization
        /// </summary>
        /// <returns>Null since GetSchema is reserved for future use and currently always returns null.</returns>
        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Capture the isEmptyElement attribute before performing any reads
            bool wasEmpty = reader.IsEmptyElement;

            // move past container
            reader.Read();

            // An empty container such as <dict/> has no end tag, so reading items or calling
            // ReadEndElement here would fail. Entries already in the dictionary are kept, because
            // nothing is cleared first.
            if (false == wasEmpty)
            {
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    reader.ReadStartElement("item");

                    reader.ReadStartElement("key");
                    TKey key = (TKey)keySerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    reader.ReadStartElement("value");
                    TValue value = (TValue)valueSerializer.Deserialize(reader);
                    reader.ReadEndElement();

                    // Add throws ArgumentException if the XML repeats a key, which stops the read
                    // partway through.
                    this.Add(key, value);

                    reader.ReadEndElement();

                    // Skips whitespace between items, so the loop test sees either the next item
                    // start tag or the container end tag.
                    reader.MoveToContent();
                }
                reader.ReadEndElement();
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            foreach (TKey key in this.Keys)
            {
                writer.WriteStartElement("item");

                writer.WriteStartElement("key");
                keySerializer.Serialize(writer, key);
                writer.WriteEndElement();


                writer.WriteStartElement("value");
                TValue value = this[key];
                valueSerializer.Serialize(writer, value);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }
        #endregion
    }
}
