using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Wrappers
{
	/// <summary>
	/// The returned wrapper exposes Open and Close, so callers manage the store's open state.
	/// </summary>
	public interface ICertificateStoreFactory
	{
		/// <summary>
		/// Creates the specified store name.
		/// </summary>
		/// <param name="storeName">Name of the store.</param>
		/// <param name="location">The location.</param>
		/// <returns></returns>
		ICertificateStoreWrapper Create(StoreName storeName, StoreLocation location);
	}
}
