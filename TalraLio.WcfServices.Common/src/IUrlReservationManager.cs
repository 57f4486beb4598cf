/*
 * Declares one call reserving a URL for a named user account.
 */
namespace TalraLio.WcfServices.Common
{
	public interface IUrlReservationManager
	{
		void ReserveUrl(string url, string userAccountName);
	}
}
