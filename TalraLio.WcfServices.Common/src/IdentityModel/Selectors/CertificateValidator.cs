/*
 * Decides whether a client certificate may use the service. Validate first checks trust according
 * to the configured validation mode. ChainTrust builds an X509 chain with the configured
 * revocation mode, PeerTrust requires the thumbprint to be in the local machine's TrustedPeople
 * store, and any other mode is refused. A certificate that passes must then have its thumbprint in
 * the configured list. Every failure is logged and raised as SecurityTokenValidationException.
 */
using System;
using System.IdentityModel.Tokens;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using System.Text;
using TalraLio.Core.Wrappers;
using TalraLio.NetCommon;
using TalraLio.WcfServices.Common.Wrappers;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
    public sealed class CertificateValidator : ICertificateValidator
    {
        /// <summary>
        /// Shared instance used by the parameterless X509CertificateAuthenticator. Its settings
        /// come from a CertAuthorisationConfigCache built together with it, so they are fixed once
        /// the type is initialised.
        /// </summary>
        private static readonly CertificateValidator _instance = new CertificateValidator();

        private readonly ICertificateValidationHelper _validationHelper;
        private readonly ICertificateStoreFactory _certificateStoreFactory;
        private readonly ICertficateAuthorisationConfig _authorisationConfig;

        public static CertificateValidator Instance
        {
            get { return _instance; }
        }

        internal CertificateValidator(ICertficateAuthorisationConfig authorisationConfig,
            ICertificateValidationHelper certValidationHelper, ICertificateStoreFactory certificateStoreFactory)
        {
            _validationHelper = certValidationHelper;
            _certificateStoreFactory = certificateStoreFactory;
            _authorisationConfig = authorisationConfig;
        }

        private CertificateValidator()
            : this(new CertAuthorisationConfigCache(), new CertificationValidationHelper(), new CertificateStoreFactory())
        {
        }

        /// <summary>
        /// Validate the supplied certificate
        /// </summary>
        /// <param name="certificate">Certicate issued by the service client</param>
        public void Validate(X509Certificate2WrapperBase certificate)
        {
            if (certificate == null)
                throw new ArgumentNullException("certificate");

            var validationMode = _authorisationConfig.ValidationMode;

            if (validationMode == X509CertificateValidationMode.ChainTrust)
            {
                // The chain carries the configured revocation mode before Build runs; with
                // NoCheck, no revocation lookup is made.
                var chain = CreateX509Chain();

                if (!chain.Build(certificate))
                {
                    var builder = new StringBuilder();
                    builder.AppendFormat("Verifcation of certificate '{0}' failed.", certificate.Subject);

                    // Example message: the subject line, then one line per failing status, such as
                    // UntrustedRoot followed by its status text.
                    foreach (var status in chain.ChainStatus)
                    {
                        // If the X509ChainStatus is X509ChainStatus.NoError we can ignore it
                        if (status.Status != X509ChainStatusFlags.NoError)
                        {
                            builder.AppendFormat("\r\n{0}: {1}", status.Status, status.StatusInformation);
                        }
                    }

                    var message = builder.ToString();

                    FailedWithMessage(message);
                }
            }
            else if (validationMode == X509CertificateValidationMode.PeerTrust)
            {
                // The store is created before the try block, so the finally block can always close
                // it.
                ICertificateStoreWrapper certStore = _certificateStoreFactory.Create(StoreName.TrustedPeople, StoreLocation.LocalMachine);
                try
                {
                    certStore.Open(OpenFlags.ReadOnly);
                    // validOnly is false, so a match counts whatever its own validity; only
                    // presence in the store is checked here.
                    var matches = certStore.Certificates.Find(X509FindType.FindByThumbprint,
                        certificate.Thumbprint, false);

                    if (matches.Count == 0)
                    {

                        var message = string.Format("The certificate '{0}' is not authorised for peer-trust, please ensure it exists in the Trusted People area of Local Machine store", certificate.Subject);
                        FailedWithMessage(message);
                    }
                }
                catch (SecurityTokenValidationException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    CalriNor.Exception(ex);
                    throw new SecurityTokenValidationException("Peer trust certificate validation failed");
                }
                finally
                {
                    // Close runs on success and on every failure path.
                    certStore.Close();
                }
            }
            else
            {
                var message = string.Format("Unsupported validation mode '{0}'", validationMode);
                FailedWithMessage(message);
            }

            // This check runs only after the trust check has passed, because every failure path
            // above throws. Thumbprints are compared ignoring case and the spaces a typed thumbprint
            // may hold between its hex pairs.
            if (!System.Linq.Enumerable.Contains(_authorisationConfig.Thumbprints, certificate.Thumbprint, new CaseInsensitiveEqualityComparer()))
            {
                var message = string.Format("The cerificate '{0}' is not authorised, thumbprint: '{1}'", certificate.Subject, certificate.Thumbprint);
                // Logs the full list of configured thumbprints, joined with commas, ahead of the
                // rejection message.
                LogMessage(string.Join(", ",_authorisationConfig.Thumbprints.ToArray()));
                FailedWithMessage(message);
            }
        }

        /// <summary>
        /// Every rejection goes through here: the message is logged and then thrown, so execution
        /// never continues past a failure.
        /// </summary>
        private void FailedWithMessage(string message)
        {
            LogMessage(message);

            throw new SecurityTokenValidationException(message);
        }

        private IX509ChainWrapper CreateX509Chain()
        {
            IX509ChainWrapper chain = _validationHelper.CreateX509Chain();
            // The revocation mode must be on the policy before Build, which reads it.
            chain.ChainPolicy.RevocationMode = _authorisationConfig.RevocationMode;
            return chain;
        }

        private void LogMessage(string message)
        {
            CalriNor.Error(message);
        }

        /// <summary>
        /// Equals ignores case and spaces, but GetHashCode does not. This comparer is only used
        /// through Enumerable.Contains, which calls Equals and not the hash.
        /// </summary>
        private class CaseInsensitiveEqualityComparer : System.Collections.Generic.IEqualityComparer<String>
        {
            public bool Equals(String x, String y)
            {
                // Example: a configured 'AB CD' and a certificate's 'abcd' are equal once spaces
                // are removed and case is ignored. A null argument throws NullReferenceException.
                return x.Replace(" ", string.Empty).Equals(y.Replace(" ", string.Empty), StringComparison.CurrentCultureIgnoreCase);
            }

            public int GetHashCode(String obj)
            {
                return obj.GetHashCode();
            }
        }
    }
}
