using TalraLio.NetCommon;
using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common
{
	/// <summary>
	/// A interface that helps with SSL certificate nonsense
	/// </summary>
	public interface ISSLCertificateHelper
	{
		/// <summary>
		/// Gets the valid certificates.
		/// </summary>
		/// <param name="certificateType">Type of the certificate.</param>
		/// <returns>A collection of valid certificates</returns>
		X509Certificate2Collection GetValidCertificates(CertificateType certificateType);

		/// <summary>
		/// Finds the certificate by subject distinguished name.
		/// </summary>
		/// <param name="subjectName">Name of the subject.</param>
		/// <returns></returns>
		X509Certificate2 FindCertificateBySubjectDistinguishedName(string subjectName);

		/// <summary>
		/// Installs the certificate.
		/// </summary>
		/// <param name="fileLocation">The file location.</param>
		/// <param name="password">The password.</param>
		/// <returns></returns>
		X509Certificate2 InstallCertificate(string fileLocation, string password);

		/// <summary>
		/// Views the SSL certificate.
		/// </summary>
		/// <param name="certificate">The ssl certificate.</param>
		void ViewCertificate(X509Certificate2 certificate);

		/// <summary>
		/// Selects the installed certificate.
		/// </summary>
		/// <param name="certificateType">Type of the certificate.</param>
		/// <returns></returns>
		X509Certificate2 SelectInstalledCertificate(CertificateType certificateType);

		/// <summary>
		/// Adds the access to a certificate.
		/// </summary>
		/// <param name="cert">The SSL certificate.</param>
		/// <param name="user">The user.</param>
		/// <returns></returns>
		bool AddAccessToCertificate(X509Certificate2 cert, string user);

		/// <summary>
		/// Finds the certificate based on configured values
		/// </summary>
		/// <param name="findType">Type of the find.</param>
		/// <param name="findValue">The find value.</param>
		/// <param name="validOnly">if set to <c>true</c> [valid only].</param>
		/// <returns>An X509Certificate2</returns>
		X509Certificate2 FindCertificate(X509FindType findType, string findValue, bool validOnly);
	}
}
