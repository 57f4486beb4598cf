/*
 * Runs SecurityManager's site-security update against a local WCF SecurityService and checks what
 * it stores and which credentials it sets. The test writes an appSettings file that gives the
 * service a site id, an encryption mode and a department id. It hosts the service on a loopback
 * TCP address, writes a client config that names the SecurityService endpoint, and runs
 * SiteSecurityRun in a new AppDomain loaded with that config. Run returns its findings as strings,
 * which the test compares. The test then unloads the domain, stops the host, restores the registry
 * values it may have overwritten and deletes the temporary files.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using SecurityServiceStandIn;
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.Security;
using TalraLio.Security.Encryption;
using TalraLio.Tests.Wcf;
using TalraLio.WcfServices;
using TalraLio.WcfServices.ChannelFactories;
using Xunit;

namespace TalraLio.Tests.Security
{
    /// <summary>
    /// The client side, run in an AppDomain whose configuration file points the "SecurityService"
    /// endpoint at the stand-in, so ServiceFactory's statics stay there.
    /// </summary>
    public class SiteSecurityRun : MarshalByRefObject
    {
        /// <summary>
        /// Wraps the base provider to keep the last channel factory it created, so Run can ask that
        /// factory whether credentials are required.
        /// </summary>
        private class KeepingProvider : ChannelFactoryProvider
        {
            public IChannelFactory Last;
            public override IChannelFactory<T> Create<T>(string endpointName)
            {
                var factory = base.Create<T>(endpointName);
                Last = factory;
                return factory;
            }
        }

        public string[] Run()
        {
            var manager = new SecurityManager();
            // Fetches the site data from the service and writes it under SiteSecurityManager's
            // key. The values are read back below through a current-user DPAPI protector.
            manager.UpdateSiteSecurity();

            var key = SiteSecurityManager.SecureRegistryKeyName;
            var stored = new SecureRegistryAccessor(new DataProtectorFactory().CreateDPAPI(DataProtectionScope.CurrentUser));
            // This is the site id as raw registry bytes, without the protector, so the test can
            // check that it is not stored as plain text.
            var raw = new RegistryAccessor().ReadBinary(Registry.CurrentUser, key, SiteSecurityManager.SiteIdValueName);

            var provider = new KeepingProvider();
            // The provider is set before Create, so the factory built for IBhSecurityService is
            // the one kept.
            ServiceFactory2.Instance.SetChannelFactoryProvider(provider);
            manager.SetCredentials("site-user", "site-password");
            var viaFactory2 = ServiceFactory2.Instance.Create<IBhSecurityService>().GetSiteData();

            // Slot 0 is the mode from four stored bytes and slot 1 is the site id text. Slot 2 is
            // the department bytes in Base64, and slot 3 is the raw bytes read as text. Slot 4 is
            // the credential user name, slot 5 is whether the factory requires credentials, and
            // slot 6 is the site id fetched through ServiceFactory2.
            return new[]
            {
                BitConverter.ToInt32(stored.ReadBinary(Registry.CurrentUser, key, SiteSecurityManager.EncryptionModeValueName), 0).ToString(),
                Encoding.UTF8.GetString(stored.ReadBinary(Registry.CurrentUser, key, SiteSecurityManager.SiteIdValueName)),
                Convert.ToBase64String(stored.ReadBinary(Registry.CurrentUser, key, SiteSecurityManager.DepartmentSiteIdValueName)),
                Encoding.UTF8.GetString(raw),
                ((UserCredentials)ServiceFactory.CredentialsProvider.GetCredentials()).UserName,
                provider.Last.RequiresCredentials(manager.GetCredentials()).ToString(),
                viaFactory2.siteId.ToString("N")
            };
        }
    }

    public class SiteSecurityTests
    {
        [Fact]
        public void SiteSecurityIsFetchedFromTheSecurityServiceAndStoredProtected()
        {
            var siteId = Guid.NewGuid();
            // The department id is Base64 of 16 random bytes. The store keeps the decoded bytes,
            // which come back in slot 2 as Base64.
            var department = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            var settings = Loopback.TempFile(".config");
            File.WriteAllText(settings, "<?xml version=\"1.0\"?><configuration><appSettings>" +
                $"<add key=\"SiteId\" value=\"{siteId}\"/><add key=\"EncryptionMode\" value=\"3\"/>" +
                $"<add key=\"DepartmentSiteId\" value=\"{department}\"/></appSettings></configuration>");
            var address = Loopback.Tcp("BhSecurityService");
            var config = Loopback.WriteClientConfig(Loopback.TempFile(".config"), "", ("SecurityService", typeof(IBhSecurityService), address));
            // The service reads its values from the settings file written above.
            var host = Loopback.Open(new SecurityService(settings), typeof(IBhSecurityService), address);

            var key = Registry.CurrentUser.CreateSubKey(SiteSecurityManager.SecureRegistryKeyName);
            var names = new[] { SiteSecurityManager.EncryptionModeValueName, SiteSecurityManager.SiteIdValueName, SiteSecurityManager.DepartmentSiteIdValueName };
            // A null entry marks a value that did not exist before, so the cleanup deletes it.
            var saved = Array.ConvertAll(names, n => key.GetValue(n));
            // ApplicationBase matches this domain so the test assembly loads there.
            // ConfigurationFile gives the new domain the SecurityService endpoint.
            var domain = AppDomain.CreateDomain("sitesecurity", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = config
            });
            try
            {
                // SiteSecurityRun derives from MarshalByRefObject, so this returns a proxy and Run
                // executes inside the new domain.
                var run = (SiteSecurityRun)domain.CreateInstanceAndUnwrap(typeof(SiteSecurityRun).Assembly.FullName, typeof(SiteSecurityRun).FullName);
                var result = run.Run();

                Assert.Equal("3", result[0]);
                // The settings give the site id in the default hyphenated form, but it is stored
                // as the 32-digit "N" text.
                Assert.Equal(siteId.ToString("N"), result[1]);
                Assert.Equal(department, result[2]);
                Assert.NotEqual(siteId.ToString("N"), result[3]);
                Assert.Equal("site-user", result[4]);
                // The factory does not require the credentials that were just set.
                Assert.Equal("False", result[5]);
                Assert.Equal(siteId.ToString("N"), result[6]);
            }
            finally
            {
                AppDomain.Unload(domain);
                Loopback.Stop(host);
                for (var i = 0; i < names.Length; i++)
                {
                    if (saved[i] == null) key.DeleteValue(names[i], false);
                    else key.SetValue(names[i], saved[i]);
                }
                key.Close();
                File.Delete(config);
                File.Delete(settings);
            }
        }
    }
}
