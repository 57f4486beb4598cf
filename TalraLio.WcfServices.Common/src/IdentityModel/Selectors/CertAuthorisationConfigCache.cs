/*
 * Reads the certificate authorisation settings once, at construction, and exposes them read-only
 * for CertificateValidator through ICertficateAuthorisationConfig. Later edits to the
 * configuration are not seen by an existing instance. When the section is missing or reading it
 * throws, LoadSettings returns an empty thumbprint list with NoCheck and ChainTrust, so the
 * validator then rejects every certificate at its thumbprint check.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using TalraLio.Core;
using TalraLio.WcfServices.Common.Configuration;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
    public class CertAuthorisationConfigCache : ICertficateAuthorisationConfig
    {
        private readonly X509CertificateValidationMode _validationMode;
        private readonly X509RevocationMode _revocationMode;
        private readonly ReadOnlyCollection<string> _thumbprints;

        public X509RevocationMode RevocationMode
        {
            get { return _revocationMode; }
        }

        public X509CertificateValidationMode ValidationMode
        {
            get { return _validationMode; }
        }

        public ReadOnlyCollection<string> Thumbprints
        {
            get { return _thumbprints; }
        }

        public CertAuthorisationConfigCache() : this(new ConfigEditor())
        {
        }

        internal CertAuthorisationConfigCache(IConfigEditor configEditor)
        {
            var configHelper = new CertificateAuthorisationConfigHelper();

            var config = configHelper.LoadSettings(configEditor);

            _revocationMode = config.RevocationMode;

            // Copying into a new list detaches the cache from the sequence the helper returned.
            _thumbprints = new List<string>(config.Thumbprints).AsReadOnly();

            _validationMode = config.ValidationMode;
        }
    }
}
