using System.Collections.ObjectModel;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
	/// <summary>
	/// Settings to guide our client certificate validation.
	/// </summary>
	public interface ICertficateAuthorisationConfig
	{
		/// <summary>
		/// Gets the revocation mode.
		/// </summary>
		/// <value>The revocation mode.</value>
		X509RevocationMode RevocationMode { get; }

		/// <summary>
		/// Gets the validation mode.
		/// </summary>
		/// <value>The validation mode.</value>
		X509CertificateValidationMode ValidationMode { get; }

		/// <summary>
		/// Gets the thumbprints.
		/// </summary>
		/// <value>The thumbprints.</value>
		ReadOnlyCollection<string> Thumbprints { get; }
	}
}
