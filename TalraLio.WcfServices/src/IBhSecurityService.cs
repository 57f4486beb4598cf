using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
	/// <summary>
	/// Service contract of the application server's security service: the site's security details.
	/// </summary>
	[ServiceContract]
	public interface IBhSecurityService
	{
		/// <summary>
		/// Returns the site's id, encryption mode and, in department mode, the department site id.
		/// </summary>
		[OperationContract]
		SiteData GetSiteData();
	}
}
