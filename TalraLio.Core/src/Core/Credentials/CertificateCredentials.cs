/*
 * Credentials identified by a certificate name. Empty user name and password are passed to
 * UserCredentials, so its null checks pass.
 */
namespace TalraLio.Core.Credentials
{
	public class CertificateCredentials : UserCredentials, ICertificateCredentials
	{
		public CertificateCredentials(string certificateName) : base(string.Empty, string.Empty)
		{
			CertificateName = certificateName;
		}

		public string CertificateName { get; }
	}
}
