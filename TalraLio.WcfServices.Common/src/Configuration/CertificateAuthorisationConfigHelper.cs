using System.Collections.Generic;
using System.ServiceModel.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using TalraLio.Core;

namespace TalraLio.WcfServices.Common.Configuration
{
    /// <summary>
    /// Loads and saves the certificate authorisation section and checks thumbprint format.
    /// </summary>
    public class CertificateAuthorisationConfigHelper : ICertificateAuthorisationConfigHelper
    {
        /// <summary>
        /// Regex to validate SHA1 hash
        /// </summary>
        private readonly Regex _validator = new Regex(@"^([ABCDEFabcdef0-9]{2}[ ]?){20}$");

        /// <summary>
        /// Load certificate thumbprints the authorisation config section
        /// </summary>
        /// <param name="configEditor">ConfigEditor that wraps the system configuration settings</param>
        /// <returns>Certificate authorisation config</returns>
        public CertificateAuthorisationConfig LoadSettings(IConfigEditor configEditor)
        {
            var thumprints = new List<string>();
            var revocationMode = X509RevocationMode.NoCheck;
            var validationMode = X509CertificateValidationMode.ChainTrust;

            try
            {
                var section = configEditor.GetSection(CertificateAuthorisationSection.SectionName) as CertificateAuthorisationSection;

                if (section != null)
                {
                    foreach (CertificateElement cert in section.Certificates)
                    {
                        thumprints.Add(cert.Thumbprint);
                    }
                    validationMode = section.ValidationMode;
                    revocationMode = section.RevocationMode;
                }
            }
            catch
            {
            }

            return new CertificateAuthorisationConfig(thumprints, revocationMode, validationMode);
        }

        /// <summary>
        /// Apply the specified list of certificate thumbprints to the service config file certificate authorisation section
        /// </summary>
        /// <param name="configEditor">ConfigEditor that wraps the system configuration settings</param>
        /// <param name="config">Certificate authorisation config</param>
        public void ApplySettings(IConfigEditor configEditor, CertificateAuthorisationConfig config)
        {
            // Replaces the section's certificate list and modes entirely, creating the section if
            // it is absent. Saving the file is left to the caller.
            var section = configEditor.GetSection(CertificateAuthorisationSection.SectionName) as CertificateAuthorisationSection;
            if (section == null)
            {
                section = new CertificateAuthorisationSection();
                configEditor.AddSection(CertificateAuthorisationSection.SectionName, section);
            }

            section.Certificates.Clear();

            foreach (var thumb in config.Thumbprints)
            {
                // A duplicate thumbprint in config.Thumbprints makes the add throw, because
                // thumbprint is the collection key.
                section.Certificates.Add(new CertificateElement { Thumbprint = thumb });
            }

            section.RevocationMode = config.RevocationMode;
            section.ValidationMode = config.ValidationMode;
        }

        public bool VerifyThumbprint(string thumbprint)
        {
            // Throws ArgumentNullException for a null thumbprint, which Regex.IsMatch raises on
            // null input.
            return _validator.IsMatch(thumbprint);
        }
    }
}
