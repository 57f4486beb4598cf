/*
 * Exposes the thumbprint and subject of an X509Certificate2 through X509Certificate2WrapperBase,
 * which holds the certificate.
 */
using System.Security.Cryptography.X509Certificates;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace TalraLio.Core.Wrappers
{
    public class X509Certificate2Wrapper : X509Certificate2WrapperBase
    {
        public X509Certificate2Wrapper(X509Certificate2 certificate) : base(certificate)
        {
        }

        /// <summary>
        /// Each read goes to the wrapped certificate and is not cached.
        /// </summary>
        public override string Thumbprint => Certificate.Thumbprint;

        public override string Subject => Certificate.Subject;
    }
}
