using TalraLio.Core.Wrappers;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
	/// <summary>
	/// We use own certificate validator to enable us to write our own logic to determine whether a client certificate is registered with our TalraLio system
	/// </summary>
	public interface ICertificateValidator
	{
		/// <summary>
		/// Validates the specified certificate.
		/// </summary>
		/// <param name="certificate">The certificate.</param>
		void Validate(X509Certificate2WrapperBase certificate);
	}
}
