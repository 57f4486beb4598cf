/*
 * Fetches site data by creating an IBhSecurityService client from a new ServiceFactory on every
 * call.
 */
using TalraLio.Core;
using TalraLio.WcfServices;

namespace TalraLio.Security;

internal class SiteSecurityDataProvider2 : ISiteSecurityDataProvider
{
    public SiteData GetSiteData()
    {
        return new ServiceFactory().Create<IBhSecurityService>().GetSiteData();
    }
}
