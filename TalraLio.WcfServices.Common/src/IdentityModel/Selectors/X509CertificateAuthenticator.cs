using System;
using System.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using TalraLio.Core.Wrappers;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
    /// <summary>
    /// Security checks against X509 certificates, to identify valid service users
    /// </summary>
    public class X509CertificateAuthenticator : X509CertificateValidator
    {
        private readonly ICertificateValidator _validator;

        /// <summary>
        /// The default constructor uses the shared validator, whose config is loaded once per
        /// process.
        /// </summary>
        public X509CertificateAuthenticator() : this(CertificateValidator.Instance)
        {
        }

        public X509CertificateAuthenticator(ICertificateValidator certificateValidator)
        {
            if (certificateValidator == null)
                throw new ArgumentNullException("certificateValidator");

            _validator = certificateValidator;
        }
        
        /// <summary>
        /// Validate the supplied certificate
        /// </summary>
        /// <param name="certificate">Certicate issued by the service client</param>
        public override void Validate(X509Certificate2 certificate)
        {
            // The validator signals rejection by throwing, typically
            // SecurityTokenValidationException. Returning normally means the certificate is
            // accepted.
            _validator.Validate(new X509Certificate2Wrapper(certificate));
        }
    }
}
