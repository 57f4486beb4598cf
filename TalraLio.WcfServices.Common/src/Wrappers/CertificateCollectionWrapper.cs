/*
 * Wraps an X509Certificate2Collection behind ICertificateCollectionWrapper. Find filters with the
 * standard collection search and returns the matches in a new wrapper, leaving this one unchanged.
 * Count reports the wrapped collection's size.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Wrappers
{
    public class CertificateCollectionWrapper : ICertificateCollectionWrapper
    {
        private readonly X509Certificate2Collection _collection;

        public CertificateCollectionWrapper(X509Certificate2Collection collection)
        {
            _collection = collection;
        }

        public ICertificateCollectionWrapper Find(X509FindType findType, Object findValue, bool validOnly)
        {
            return new CertificateCollectionWrapper(_collection.Find(findType, findValue, validOnly));
        }

        public int Count
        {
            get { return _collection.Count; }
        }
    }
}
