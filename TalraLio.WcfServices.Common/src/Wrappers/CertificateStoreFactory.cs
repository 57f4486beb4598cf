/*
 * Creates a CertificateStoreWrapper for the requested store name and location;
 * CertificateValidator uses it to reach the TrustedPeople store.
 */
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Wrappers
{
    public class CertificateStoreFactory : ICertificateStoreFactory
    {
        public ICertificateStoreWrapper Create(StoreName storeName, StoreLocation location)
        {
            return new CertificateStoreWrapper(storeName, location);
        }
    }
}
