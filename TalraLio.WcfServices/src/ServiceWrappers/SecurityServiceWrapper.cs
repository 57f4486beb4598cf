using System.ServiceModel;
using System.ServiceModel.Channels;
using TalraLio.Core;

namespace TalraLio.WcfServices.ServiceWrappers
{
	/// <summary>
	/// A client of the security service over the binding and address it is given.
	/// </summary>
	public class SecurityServiceWrapper : ClientBase<IBhSecurityService>, IBhSecurityService
	{
		public SecurityServiceWrapper(Binding binding, EndpointAddress endpointAddress)
			: base(binding, endpointAddress)
		{
		}

		public SiteData GetSiteData()
		{
			return Channel.GetSiteData();
		}
	}
}
