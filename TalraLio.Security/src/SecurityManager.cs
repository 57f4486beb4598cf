/*
 * Entry point exposed to COM that owns the site security object and supplies user credentials to
 * the service factories. Construction initialises site security in user mode. It then registers
 * this instance as the credentials provider on both the static ServiceFactory and the given
 * factory, so later service calls read credentials from here.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using TalraLio.Security.Encryption;
using TalraLio.WcfServices;
using TalraLio.WcfServices.ServiceWrappers;
using TalraLio.Core.Credentials;

namespace TalraLio.Security;

[System.Runtime.InteropServices.GuidAttribute("22C51411-26EE-4C28-BD4B-30CE6799E37F")]
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComVisible(true)]
public class SecurityManager : ISecurityManager, ICredentialsProvider
{
    public ISiteSecurity SiteSecurity { get; set; }
    private ICredentials _credentials = null;

    /// <summary>
    /// The default chain uses SiteSecurityDataProvider2 and the shared ServiceFactory2 instance.
    /// </summary>
    public SecurityManager()
        : this(new SiteSecurityManager(new SiteSecurityDataProvider2(), new TalraLio.Security.Encryption.DataProtectorFactory()), ServiceFactory2.Instance)
    {
    }

    public SecurityManager(ISiteSecurity siteSecurity, IServiceFactory2 serviceFactory)
    {
        SiteSecurity = siteSecurity;
        SiteSecurity.Initialise(SecurityCallingMode.User);

        ServiceFactory.CredentialsProvider = this;
        serviceFactory.SetCredentialsProvider(this);
    }

    public void UpdateSiteSecurity()
    {
        SiteSecurity.UpdateSiteSecurity();
    }

    public void SetCredentials(String userName, String password)
    {
        _credentials = new UserCredentials(userName, password);
        // Listeners are notified after the new credentials are stored, so GetCredentials already
        // returns them inside handlers.
        CredentialsChanged(this, new EventArgs());
    }

    public ICredentials GetCredentials()
    {
        // Null until SetCredentials has been called.
        return _credentials;
    }

    /// <summary>
    /// Starting with an empty delegate means raising the event never hits a null handler.
    /// </summary>
    public event EventHandler CredentialsChanged = delegate { };
}
