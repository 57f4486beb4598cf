/*
 * Declares one call reserving a network URL under a security descriptor.
 */
namespace TalraLio.WcfServices.Common
{
	public interface IHttpApiWrapper
	{
		void ReserveUrl(string networkUrl, string securityDescriptor);
	}
}
