using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Security;


namespace TalraLio.Core
{
    /// <summary>
    /// Static helpers for escaping and XmlSerializer round trips.
    /// </summary>
    public class XmlUtilities
    {
        /// <summary>
        /// Takes the input stream and adds escape codes where appropraite for XML Markup 
        /// language.
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string Escape(string content)
        {
            // Replaces the five XML special characters with their entity forms.
            return SecurityElement.Escape(content);
        }

        /// <summary>
        /// Serializes the input to an XML.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        public static string Serialise<T>(T obj)
        {
            return XmlUtilities.Serialise<T>(obj, false);
        }

        /// <summary>
        /// Serializes the input to an XML
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <param name="suppressNamespaces"></param>
        public static string Serialise<T>(T obj, bool suppressNamespaces)
        {
            XmlSerializer serializer
                = new XmlSerializer(typeof(T));

            StringWriter writer = new StringWriter();

            XmlWriterSettings settings = new XmlWriterSettings();
            // No declaration is written, so the output can be embedded in other XML.
            settings.OmitXmlDeclaration = true;

            using(XmlWriter xmlWriter = XmlWriter.Create(writer, settings))
            {
                //Allows serialization without the xsd and xsi namespaces
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                if (suppressNamespaces)
                {
                    // An empty prefix and namespace stop the serializer adding the xsi and xsd
                    // declarations.
                    ns.Add(string.Empty, string.Empty);         
                }

                serializer.Serialize(xmlWriter, obj, ns);

                // Read inside the using block, before the writer is disposed.
                return writer.ToString();
            }
        }

        /// <summary>
        /// Checks whether an XML can be deserialized into the input type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static bool CanDeserialise<T>(string xml)
        {
            XmlSerializer serializer
                = new XmlSerializer(typeof(T));

            // Create an XmlReader for the stream.
            using (XmlReader reader = new XmlTextReader(new StringReader(xml)))
            {
                // Only checks that the root element matches T; the rest of the document is not
                // validated.
                return serializer.CanDeserialize(reader);
            }
        }

        /// <summary>
        /// Deserializes an XML into the input type.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static T Deserialise<T>(string xml)
        {
            XmlSerializer serializer
                = new XmlSerializer(typeof(T));

            // Create an XmlReader for the stream.
            using (StringReader reader = new StringReader(xml))
            {

                return (T)serializer.Deserialize(reader);
            }
        }
    }
}
