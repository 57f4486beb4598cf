/*
 * Defines the certificates collection and its certificate elements for the authorisation section.
 * The collection is a BasicMap whose children are recognised by the certificate tag, and each
 * element is keyed by its thumbprint attribute. The public Add and Clear expose the protected base
 * operations, so code outside the class can rewrite the list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace TalraLio.WcfServices.Common.Configuration
{
    public class CertificateElement : ConfigurationElement
    {
        public const string ElementName = "certificate";

        /// <summary>
        /// The thumbprint is required and also serves as the element key returned by GetElementKey.
        /// </summary>
        [ConfigurationProperty("thumbprint", IsRequired = true, IsKey = true)]
        public string Thumbprint
        {
            get { return (string)this["thumbprint"]; }
            set { this["thumbprint"] = value; }
        }
    }

    public class CertificatesCollection : ConfigurationElementCollection
    {
        public const string SectionName = "certificates";

        public CertificatesCollection() { }

        internal CertificatesCollection(IEnumerable<CertificateElement> certificateElements)
        {
            foreach(var element in certificateElements)
            {
                BaseAdd(element);
            }
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            // With BasicMap, child certificate elements sit directly inside certificates, with no
            // add, remove or clear tags.
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new CertificateElement();
        }

        protected override string ElementName
        {
            get { return CertificateElement.ElementName; }
        }

        protected override bool IsElementName(string elementName)
        {
            return elementName == CertificateElement.ElementName;
        }

        /// <summary>
        /// A null argument throws ArgumentNullException and any other element type throws
        /// ConfigurationErrorsException, so only CertificateElement thumbprints become keys.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");

            var certElement = element as CertificateElement;

            if (!(element is CertificateElement))
                throw new ConfigurationErrorsException("The element parameter was not a CertificatElement");

            return certElement.Thumbprint;
        }

        public void Add(CertificateElement element)
        {
            BaseAdd(element);
        }

        public void Clear()
        {
            BaseClear();
        }
    }
}
