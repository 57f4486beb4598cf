using System.Security.Cryptography.X509Certificates;

namespace TalraLio.WcfServices.Common.Wrappers
{
	/// <summary>
	/// Interface to replace the use of X509Store
	/// </summary>
	public interface ICertificateStoreWrapper
	{
		/// <summary>
		/// Gets the certificates.
		/// </summary>
		ICertificateCollectionWrapper Certificates { get; }

		/// <summary>
		/// Closes this instance.
		/// </summary>
		void Close();

		/// <summary>
		/// Opens the specified open flags.
		/// </summary>
		/// <param name="openFlags">The open flags.</param>
		void Open(OpenFlags openFlags);
	}
}
