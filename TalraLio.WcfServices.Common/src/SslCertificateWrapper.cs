/*
 * Exposes SSLCertificateHelper's static certificate operations through the ISSLCertificateHelper
 * instance interface, with each method passing its arguments on unchanged. Store-name parameters
 * are not exposed, so listing and selecting use the default My store.
 */
using System.Security.Cryptography.X509Certificates;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices.Common {
    public class SslCertificateWrapper : ISSLCertificateHelper {
        public X509Certificate2Collection GetValidCertificates(CertificateType certificateType) {
            return SSLCertificateHelper.GetValidCertificates(certificateType);
        }

        public X509Certificate2 FindCertificateBySubjectDistinguishedName(string subjectName) {
            return SSLCertificateHelper.FindCertificateBySubjectDistinguishedName(subjectName);
        }

        /// <summary>
        /// Installs into the LocalMachine store, and throws unless the certificate passes chain
        /// verification and the server-authentication check.
        /// </summary>
        public X509Certificate2 InstallCertificate(string fileLocation, string password) {
            return SSLCertificateHelper.InstallCertificate(fileLocation, password);
        }

        public void ViewCertificate(X509Certificate2 certificate) {
            SSLCertificateHelper.ViewCertificate(certificate);
        }

        public X509Certificate2 SelectInstalledCertificate(CertificateType certificateType) {
            return SSLCertificateHelper.SelectInstalledCertificate(certificateType);
        }

        public bool AddAccessToCertificate(X509Certificate2 cert, string user) {
            return SSLCertificateHelper.AddAccessToCertificate(cert, user);
        }

        public X509Certificate2 FindCertificate(X509FindType findType, string findValue, bool validOnly) {
            return SSLCertificateHelper.FindCertificate(findType, findValue, validOnly);
        }
    }
}
