using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Wrappers
{
	/// <summary>
	/// Interface to use instead of X509Certificate2Collection
	/// </summary>
	public interface ICertificateCollectionWrapper
	{
		/// <summary>
		/// Finds the specified find type.
		/// </summary>
		/// <param name="findType">Type of the find.</param>
		/// <param name="findValue">The find value.</param>
		/// <param name="validOnly">if set to <c>true</c> [valid only].</param>
		/// <returns></returns>
		ICertificateCollectionWrapper Find(X509FindType findType, object findValue, bool validOnly);

		/// <summary>
		/// Gets the number of X509Certificate2 objects in the collection.
		/// </summary>
		int Count { get; }
	}
}
