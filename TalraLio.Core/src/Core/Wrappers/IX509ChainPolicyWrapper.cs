/*
 * Chain policy whose certificate revocation checking mode can be read or set.
 */
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.Core.Wrappers
{
    public interface IX509ChainPolicyWrapper
    {
        X509RevocationMode RevocationMode { get; set; }
    }
}
