using TalraLio.Core.Wrappers;

namespace TalraLio.WcfServices.Common.IdentityModel.Selectors
{
	/// <summary>
	/// A single factory method for the chain wrapper used in certificate validation.
	/// </summary>
	public interface ICertificateValidationHelper
	{
		/// <summary>
		/// Creates the X.509 chain.
		/// </summary>
		/// <returns></returns>
		IX509ChainWrapper CreateX509Chain();
	}
}
