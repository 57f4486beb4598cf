/*
 * Supplies a new X509ChainWrapper on each call, so every ChainTrust validation builds a fresh
 * chain.
 */
using TalraLio.Core.Wrappers;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
    public class CertificationValidationHelper : ICertificateValidationHelper
    {
        public IX509ChainWrapper CreateX509Chain()
        {
            return new X509ChainWrapper();
        }
    }
}
