using System.Security.Cryptography.X509Certificates;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// Holds a certificate and exposes the values that certificate checks read, so those checks
    /// can be given a certificate of their own in tests.
    /// </summary>
    public abstract class X509Certificate2WrapperBase
    {
        protected X509Certificate2WrapperBase(X509Certificate2 certificate)
        {
            Certificate = certificate;
        }

        public X509Certificate2 Certificate { get; }

        public abstract string Thumbprint { get; }

        public abstract string Subject { get; }
    }
}
