/*
 * Maps the certificateAuthorisation configuration section: a certificates collection plus
 * revocationMode and validationMode attributes. Each property reads and writes the base property
 * bag under the name declared in its ConfigurationProperty attribute, so the string key in the
 * accessor and the one in the attribute must stay identical.
 */
using System.Configuration;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Configuration
{
    public class CertificateAuthorisationSection : ConfigurationSection
    {
        public const string SectionName = "certificateAuthorisation";

        public CertificateAuthorisationSection() { }

        public CertificateAuthorisationSection(CertificatesCollection collection)
        {
            // Stores the given collection directly as the certificates property, so the section
            // starts out holding those elements.
            base["certificates"] = collection;
        }

        [ConfigurationProperty("certificates", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof (CertificatesCollection),
            CollectionType = ConfigurationElementCollectionType.BasicMap)]
        public CertificatesCollection Certificates
        {
            // The cast relies on the property's declared type, which makes the configuration
            // system create a CertificatesCollection for it.
            get { return (CertificatesCollection) base["certificates"]; }
            set { base["certificates"] = value; }
        }

        [ConfigurationProperty("revocationMode", IsRequired = true, DefaultValue = X509RevocationMode.NoCheck)]
        public X509RevocationMode RevocationMode
        {
            get { return (X509RevocationMode)base["revocationMode"]; }
            set { base["revocationMode"] = value; }
        }

        [ConfigurationProperty("validationMode", IsRequired = true, DefaultValue = X509CertificateValidationMode.ChainTrust)]
        public X509CertificateValidationMode ValidationMode
        {
            get { return (X509CertificateValidationMode)base["validationMode"]; }
            set { base["validationMode"] = value; }
        }
    }
}
