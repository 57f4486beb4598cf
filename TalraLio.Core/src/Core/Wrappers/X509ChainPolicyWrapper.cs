/*
 * Exposes the revocation mode of an X509ChainPolicy through IX509ChainPolicyWrapper.
 */
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.Core.Wrappers
{
    public class X509ChainPolicyWrapper : IX509ChainPolicyWrapper
    {
        private X509ChainPolicy _chainPolicy;

        public X509ChainPolicyWrapper(X509ChainPolicy x509ChainPolicy)
        {
            _chainPolicy = x509ChainPolicy;
        }

        /// <summary>
        /// Reads and writes go straight to the wrapped policy object, so setting this changes the
        /// policy the wrapper was built with.
        /// </summary>
        public X509RevocationMode RevocationMode
        {
            get { return _chainPolicy.RevocationMode; }
            set { _chainPolicy.RevocationMode = value; }
        }
    }
}
