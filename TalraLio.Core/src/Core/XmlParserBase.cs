using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;


namespace TalraLio.Core
{
    /// <summary>
    /// Base class for Workflow and Capture XML parsers
    /// </summary>
    /// <typeparam name="TParseResults">
    /// The type of the object returned by parser's ParseXmlDocument().
    /// </typeparam>
    public abstract class XmlParserBase<TParseResults> : IXmlParser<TParseResults>
    {
        /// <summary>
        /// Parses the input XML document and returns the results (task specific) after successfully parsing the workflow. 
        /// </summary>
        /// <param name="sessionXml"></param>
        public TParseResults Parse(string sessionXml)
        {
            // The document is schema-validated before parsing, so ParseXmlDocument only sees valid
            // XML.
            XmlDocument xmlDocument = this.LoadAndValidateXmlDocument(sessionXml);
            return this.ParseXmlDocument(xmlDocument);
        }

        /// <summary>
        /// Parses the input XML document and returns the results (task specific).
        /// </summary>
        /// <param name="xmlDocument"></param>
        protected abstract TParseResults ParseXmlDocument(XmlDocument xmlDocument);

        /// <summary>
        /// Gets the stream for the XmlSchema used by the parser.
        /// </summary>
        /// <returns></returns>
        protected abstract Stream GetXmlSchemaReader();

        /// <summary>
        /// Loads the XML metadata and performs XSD validation on it.
        /// </summary>
        /// <param name="sessionXml"></param>
        /// <returns></returns>
        protected XmlDocument LoadAndValidateXmlDocument(string sessionXml)
        {
            // Create a new XML Document
            XmlDocument document_requestDoc = new XmlDocument();

            // Create an XML reader to eat the XML
            TextReader tr_textReader = new StringReader(sessionXml);

            // Create a stream data reader and read in the schema
            Stream sr_schemaReader = this.GetXmlSchemaReader();
            XmlSchema schema_packageSchema = new XmlSchema();
            // Schema read errors go through the same handler and therefore throw.
            schema_packageSchema = XmlSchema.Read(sr_schemaReader, new ValidationEventHandler(this.XMLParser_ValidationEventHandler));

            // Create an XML validation instance that grabs schema from string (using XSD)
            XmlSchemaSet schemaset_packageset = new XmlSchemaSet();
            schemaset_packageset.Add(schema_packageSchema);

            // Set schema types and validate
            XmlReaderSettings xrs_settings = new XmlReaderSettings();
            xrs_settings.ValidationType = ValidationType.Schema;
            xrs_settings.Schemas = schemaset_packageset;
            // Warnings are reported too, and since the handler throws, a warning also aborts the
            // load.
            xrs_settings.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            xrs_settings.ValidationEventHandler += new ValidationEventHandler(this.XMLParser_ValidationEventHandler);
            XmlReader validator_xmlValidator = XmlReader.Create(tr_textReader, xrs_settings);

            // Read the XML and load it into a domdoc
            document_requestDoc.Load(validator_xmlValidator);

            // Return
            return document_requestDoc;
        }

        /// <summary>
        /// Event handler for XmlReader validation events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XMLParser_ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Throw
            throw e.Exception;
        }
    }
}
