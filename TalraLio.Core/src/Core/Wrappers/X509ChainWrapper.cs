/*
 * Builds an X509 chain for a wrapped certificate behind IX509ChainWrapper and exposes the chain's
 * policy and status.
 */
using X509Chain = System.Security.Cryptography.X509Certificates.X509Chain;
using X509ChainStatus = System.Security.Cryptography.X509Certificates.X509ChainStatus;

namespace TalraLio.Core.Wrappers
{
    public class X509ChainWrapper : IX509ChainWrapper
    {
        private readonly X509Chain _chain;

        public IX509ChainPolicyWrapper ChainPolicy
        {
            get
            {
                // Every read makes a new wrapper, but each one wraps the chain's own ChainPolicy,
                // so a RevocationMode set through it applies to the next Build.
                return new X509ChainPolicyWrapper(_chain.ChainPolicy);
            }
        }

        public X509ChainStatus[] ChainStatus
        {
            get
            {
                // Holds results only after Build, so set the policy before building.
                return _chain.ChainStatus;
            }
        }

        public X509ChainWrapper()
        {
            _chain = new X509Chain();
        }

        public bool Build(X509Certificate2WrapperBase certificate)
        {
            // Unwraps the certificate and returns whether the chain validated.
            return _chain.Build(certificate.Certificate);
        }
    }
}
