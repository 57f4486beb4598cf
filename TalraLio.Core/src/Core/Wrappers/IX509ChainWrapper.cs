/*
 * Builds an X.509 chain for a certificate, exposing its policy and the resulting chain statuses.
 */
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.Core.Wrappers
{
    public interface IX509ChainWrapper
    {
        IX509ChainPolicyWrapper ChainPolicy { get; }

        X509ChainStatus[] ChainStatus { get; }

        bool Build(X509Certificate2WrapperBase certificate);
    }
}
