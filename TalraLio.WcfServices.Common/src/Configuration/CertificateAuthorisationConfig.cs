/*
 * Holds the certificate authorisation settings: accepted thumbprints, the revocation mode for
 * chain builds and the validation mode. Values are set only through the constructor, and the
 * thumbprint sequence is kept as the same instance passed in, not copied.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace TalraLio.WcfServices.Common.Configuration
{
    public class CertificateAuthorisationConfig
    {
        public IEnumerable<string> Thumbprints { get; private set; }

        public X509RevocationMode RevocationMode { get;  private set; }

        public X509CertificateValidationMode ValidationMode { get; private set; }

        public CertificateAuthorisationConfig(IEnumerable<string> thumprints, X509RevocationMode revocationMode, 
            X509CertificateValidationMode validationMode)
        {
            Thumbprints = thumprints;
            RevocationMode = revocationMode;
            ValidationMode = validationMode;
        }
    }
}
