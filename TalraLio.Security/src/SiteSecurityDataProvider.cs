/*
 * Fetches site data from the security service through a WCF client wrapper, which is either
 * supplied or built over net.tcp.
 */
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfServices;
using TalraLio.WcfServices.ServiceWrappers;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace TalraLio.Security;

public class SiteSecurityDataProvider : ISiteSecurityDataProvider
{
    private SecurityServiceWrapper _securityService;

    public SiteSecurityDataProvider()
        : this(CreateSecurityService())
    { }

    public SiteSecurityDataProvider(SecurityServiceWrapper securityService)
    {
        _securityService = securityService;
    }

    #region ISiteSecurityProvider Members

    public SiteData GetSiteData()
    {
        // Service faults and connection errors propagate to the caller, where SiteSecurityManager
        // handles them.
        return _securityService.GetSiteData();
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Uses message-level security with Windows credentials, so the call is authenticated as the
    /// current Windows identity. EnterpriseWCFUtilities generates the address from the
    /// "60000/BhSecurityService" text.
    /// </summary>
    private static SecurityServiceWrapper CreateSecurityService()
    {
        var binding = new NetTcpBinding();
        binding.Security.Mode = SecurityMode.Message;
        binding.Security.Message.ClientCredentialType = MessageCredentialType.Windows;

        System.ServiceModel.EndpointAddress endpointAddress = EnterpriseWCFUtilities.GenerateEndpointAddress("60000/BhSecurityService");
        return new SecurityServiceWrapper(binding, endpointAddress);
    }

    #endregion
}
