using TalraLio.WcfServices.Common.IdentityModel.Selectors;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace TalraLio.WcfServices.Common.Configuration
{
	/// <summary>
	/// A helper for our various certificate authorisation objects
	/// </summary>
	public interface ICertificateAuthorisationConfigHelper
	{
		/// <summary>
		/// Loads the settings.
		/// </summary>
		/// <param name="configEditor">The config editor.</param>
		/// <returns></returns>
		CertificateAuthorisationConfig LoadSettings(Core.IConfigEditor configEditor);

		/// <summary>
		/// Applies the settings to config.
		/// </summary>
		/// <param name="configEditor">The config editor.</param>
		/// <param name="config">The config.</param>
		void ApplySettings(Core.IConfigEditor configEditor, CertificateAuthorisationConfig config);

		/// <summary>
		/// Verifies the thumbprint contains valid characters
		/// </summary>
		/// <param name="thumbprint">The thumbprint.</param>
		bool VerifyThumbprint(string thumbprint);
	}
}
