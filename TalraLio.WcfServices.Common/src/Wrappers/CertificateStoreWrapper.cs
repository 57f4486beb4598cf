/*
 * Wraps an X509Store so that store access goes through ICertificateStoreWrapper.
 * CertificateValidator opens it read-only, searches Certificates and closes it in a finally block.
 */
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Wrappers
{
    public class CertificateStoreWrapper : ICertificateStoreWrapper
    {
        private readonly X509Store _x509Store;

        public CertificateStoreWrapper(StoreName storeName, StoreLocation location)
        {
            _x509Store = new X509Store(storeName, location);
        }

        public ICertificateCollectionWrapper Certificates
        {
            // Each read builds a new wrapper around the store's current certificate collection.
            get { return new CertificateCollectionWrapper(_x509Store.Certificates); }
        }

        public void Open(OpenFlags openFlags)
        {
            _x509Store.Open(openFlags);
        }

        public void Close()
        {
            _x509Store.Close();
        }

    }
}
