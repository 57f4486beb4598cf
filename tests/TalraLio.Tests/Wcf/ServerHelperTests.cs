/*
 * Tests the server-side helpers. These are certificate authorisation (config sections, thumbprint
 * checks, X509CertificateAuthenticator and its Windows Forms editing control), the fault
 * conversion of the generic error handler, edits to the port sharing service config, the STS
 * settings manager and SSL certificate lookups. Certificate tests put the two static test
 * certificates into a LocalMachine store through WithCertificates and take them out again
 * afterwards, so they need write access to that store. File-based tests write temporary configs
 * via Loopback.TempFile and delete them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Windows.Forms;
using System.Xml.Linq;
using TalraLio.Common.Configuration;
using TalraLio.Core;
using TalraLio.NetCommon;
using TalraLio.WcfServices;
using TalraLio.WcfServices.Common;
using TalraLio.WcfServices.Common.Configuration;
using TalraLio.WcfServices.Common.Configuration.Control;
using TalraLio.WcfServices.Common.IdentityModel.Selectors;
using TalraLio.WcfServices.Common.Wrappers;
using Xunit;

namespace TalraLio.Tests.Wcf
{
    public class ServerHelperTests
    {
        // Two self-signed certificates with the same subject, "CN=TalraLio Test Certificate".
        private static readonly X509Certificate2 First = new X509Certificate2(Convert.FromBase64String(
            "MIIBoTCCAUugAwIBAgIUeXJgU27UGhPiiwY3z64EOxWuYvIwDQYJKoZIhvcNAQELBQAwJDEiMCAGA1UEAwwZVGFscmFMaW8gVGVzdCBDZXJ0aWZpY2F0ZTAgFw0yNjEyMTQxMTExNDZaGA8yMTI2MTEyMDExMTE0NlowJDEiMCAGA1UEAwwZVGFscmFMaW8gVGVzdCBDZXJ0aWZpY2F0ZTBcMA0GCSqGSIb3DQEBAQUAA0sAMEgCQQC9mGdOiAoWHZ9bR6BWzSG7zMRF60xs+l6xeFCreoboqvVD5Mieb9M8W4O0G2xEpKfdzM2WORIkiXYVuJXfHjq3AgMBAAGjUzBRMB0GA1UdDgQWBBQjv50Bpw0NKdN17S1F5lXW+q+JyjAfBgNVHSMEGDAWgBQjv50Bpw0NKdN17S1F5lXW+q+JyjAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA0EAXSGg83yGJLHZ7aQ878DYmb2RGT0eZhxO+uq6vu0m0xVUHS76tRHuekh2IDMWehJyznyv9DA8xyH0FNioUL9wtA=="));
        private static readonly X509Certificate2 Second = new X509Certificate2(Convert.FromBase64String(
            "MIIBoTCCAUugAwIBAgIUC2wQOQtp4nxI8RXL+Q935iMgPpEwDQYJKoZIhvcNAQELBQAwJDEiMCAGA1UEAwwZVGFscmFMaW8gVGVzdCBDZXJ0aWZpY2F0ZTAgFw0yNjEyMTQxMTExNDZaGA8yMTI2MTEyMDExMTE0NlowJDEiMCAGA1UEAwwZVGFscmFMaW8gVGVzdCBDZXJ0aWZpY2F0ZTBcMA0GCSqGSIb3DQEBAQUAA0sAMEgCQQDMqNUbEqy8Y+/ZgfXV7mkOconJVX5CVrS/sBQJS6IO7egLIZ9XncrjV227+cbAxHPE852vdgIGUNtNRSDuNGm9AgMBAAGjUzBRMB0GA1UdDgQWBBRMAuNqMzJ7rCymq78M+jB2iqR4rjAfBgNVHSMEGDAWgBRMAuNqMzJ7rCymq78M+jB2iqR4rjAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA0EAlJ91BdzXEALvcvrd6oihiEp92ToL9IwgVacCIBvdGF3iYsYVwHqyQaNuiuOpi+BqPg4XqYwgt80Po1iF9TiF2w=="));

        /// <summary>Runs the action with the certificates in a LocalMachine store, removing them afterwards.</summary>
        private static void WithCertificates(StoreName storeName, Action action, params X509Certificate2[] certificates)
        {
            // LocalMachine stores are machine-wide, so the certificates are visible to the whole
            // machine until they are removed.
            var store = new X509Store(storeName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                foreach (var certificate in certificates) store.Add(certificate);
                action();
            }
            finally
            {
                // Removal runs even when the action throws, so a failing assertion leaves no test
                // certificate behind in the store.
                foreach (var certificate in certificates) store.Remove(certificate);
                store.Close();
            }
        }

        /// <summary>
        /// Writes a minimal config that registers the certificateAuthorisation section by the
        /// assembly-qualified name of CertificateAuthorisationSection. It turns revocation checks
        /// off, sets the given validation mode and lists a single authorised thumbprint.
        /// </summary>
        private static string AuthorisationConfig(string validationMode, string thumbprint)
        {
            var path = Loopback.TempFile(".config");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><configSections>" +
                $"<section name=\"certificateAuthorisation\" type=\"{typeof(CertificateAuthorisationSection).AssemblyQualifiedName}\" /></configSections>" +
                $"<certificateAuthorisation revocationMode=\"NoCheck\" validationMode=\"{validationMode}\"><certificates><certificate thumbprint=\"{thumbprint}\" /></certificates></certificateAuthorisation></configuration>");
            return path;
        }

        /// <summary>
        /// The validator reads the authorisation settings through a cache over a ConfigEditor of
        /// the given file, so each config path gets its own authenticator.
        /// </summary>
        private static X509CertificateAuthenticator Authenticator(string configPath) =>
            new X509CertificateAuthenticator(new CertificateValidator(new CertAuthorisationConfigCache(new ConfigEditor(configPath)),
                new CertificationValidationHelper(), new CertificateStoreFactory()));

        [Fact]
        public void AuthenticatorPassesOnlyAuthorisedPeerTrustedCertificates()
        {
            // Typed as the EditThumbprint dialog takes it: lower case, hex pairs apart.
            var config = AuthorisationConfig("PeerTrust", System.Text.RegularExpressions.Regex.Replace(First.Thumbprint.ToLowerInvariant(), "..(?!$)", "$0 "));
            try
            {
                var authenticator = Authenticator(config);
                WithCertificates(StoreName.TrustedPeople, () =>
                {
                    // Both certificates are trusted as peers here, so the listed First passes
                    // while Second is refused for not being listed.
                    authenticator.Validate(First);
                    var refused = Assert.Throws<SecurityTokenValidationException>(() => authenticator.Validate(Second));
                    Assert.Contains("is not authorised, thumbprint", refused.Message);
                }, First, Second);
                // Outside TrustedPeople, First fails on peer trust despite its listed thumbprint,
                // so a certificate must pass both checks.
                Assert.Contains("peer-trust", Assert.Throws<SecurityTokenValidationException>(() => authenticator.Validate(First)).Message);
            }
            finally
            {
                File.Delete(config);
            }
        }

        [Fact]
        public void ConfigHelperAppliesSettingsThatLoadBackAndTheValidatorUses()
        {
            var config = Loopback.TempFile(".config");
            File.WriteAllText(config, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration />");
            var helper = new CertificateAuthorisationConfigHelper();
            try
            {
                var editor = new ConfigEditor(config);
                // The settings reach the file only through editor.Save, and the fresh ConfigEditor
                // below depends on that.
                helper.ApplySettings(editor, new CertificateAuthorisationConfig(new[] { First.Thumbprint, Second.Thumbprint },
                    X509RevocationMode.Offline, X509CertificateValidationMode.ChainTrust));
                editor.Save();

                var loaded = helper.LoadSettings(new ConfigEditor(config));
                // The thumbprints load back in the order they were written.
                Assert.Equal(new[] { First.Thumbprint, Second.Thumbprint }, loaded.Thumbprints);
                Assert.Equal(X509RevocationMode.Offline, loaded.RevocationMode);
                Assert.Equal(X509CertificateValidationMode.ChainTrust, loaded.ValidationMode);
                // Chain trust refuses a self-signed certificate even when its thumbprint is listed.
                Assert.Contains("Verifcation of certificate", Assert.Throws<SecurityTokenValidationException>(() => Authenticator(config).Validate(First)).Message);
            }
            finally
            {
                File.Delete(config);
            }
        }

        /// <summary>
        /// Forty hex digits pass, in upper case or as lower-case pairs with spaces between; 39
        /// digits fail, and so does a non-hex character.
        /// </summary>
        [Theory]
        [InlineData("3B1EFD3A66EA28B16697394703A72CA340A05BD5", true)]
        [InlineData("3b 1e fd 3a 66 ea 28 b1 66 97 39 47 03 a7 2c a3 40 a0 5b d5", true)]
        [InlineData("3B1EFD3A66EA28B16697394703A72CA340A05BD", false)]
        [InlineData("3B1EFD3A66EA28B16697394703A72CA340A05BDG", false)]
        public void ThumbprintsMustBeTwentyHexPairs(string thumbprint, bool valid)
        {
            Assert.Equal(valid, new CertificateAuthorisationConfigHelper().VerifyThumbprint(thumbprint));
        }

        [Fact]
        public void AuthorisationControlAddsAndEditsThumbprintsThroughTheDialog()
        {
            // Strings of forty a, b or c characters pass the thumbprint check, while the bad value
            // typed first must disable OK.
            string first = new string('a', 40), added = new string('b', 40), edited = new string('c', 40);
            var seen = new List<string>();
            using (var form = new Form())
            using (var timer = new Timer { Interval = 50 })
            {
                var control = new CertificateAuthorisation { Thumbprints = new List<string> { first }, UsePeerTrust = true };
                form.Controls.Add(control);
                form.Show();
                var answer = added;
                // Answers each EditThumbprint dialog as a user would: a bad value first, then a good one.
                timer.Tick += (sender, e) =>
                {
                    // The DialogResult check skips a dialog already accepted but not yet closed,
                    // so each dialog is answered only once.
                    var dialog = Application.OpenForms.OfType<EditThumbprint>().FirstOrDefault(d => d.Visible && d.DialogResult == DialogResult.None);
                    if (dialog == null) return;
                    var ok = (Button)dialog.AcceptButton;
                    seen.Add(dialog.Thumbprint);
                    dialog.Thumbprint = "not a thumbprint";
                    // seen collects, per dialog, the starting Thumbprint and then the OK button's
                    // state after the bad value and after the good value.
                    seen.Add(ok.Enabled.ToString());
                    dialog.Thumbprint = answer;
                    seen.Add(ok.Enabled.ToString());
                    ok.PerformClick();
                };
                timer.Start();

                ((Button)control.Controls.Find("buttonAdd", true)[0]).PerformClick();
                // The answer is switched before Edit is clicked, so the second dialog receives the
                // edited value.
                answer = edited;
                ((ListBox)control.Controls.Find("listBoxThumbprints", true)[0]).SelectedIndex = 0;
                ((Button)control.Controls.Find("buttonEdit", true)[0]).PerformClick();

                // The Add dialog opens empty and the Edit dialog opens on the selected entry. In
                // both, OK is off for the bad value and on for the good one.
                Assert.Equal(new[] { "", "False", "True", first, "False", "True" }, seen);
                // Add appended its value after the first entry, and Edit then replaced that
                // selected first entry in place.
                Assert.Equal(new List<string> { edited, added }, control.Thumbprints);
                Assert.True(control.UsePeerTrust);
            }
        }

        /// <summary>
        /// A plain exception arrives as GeneralServiceError, and a task-locked error keeps its
        /// code. Either way, the client gets FaultException&lt;BhErrorCode&gt; with the code as
        /// Detail and the given message.
        /// </summary>
        [Theory]
        [InlineData(false, BhErrorCode.TaskLocked, "task locked")]
        [InlineData(true, BhErrorCode.GeneralServiceError, "no session")]
        public void GenericErrorHandlerSendsServiceErrorsAsBhErrorCodeFaults(bool plainException, BhErrorCode code, string message)
        {
            var address = Loopback.Tcp("Dictation");
            var host = Loopback.Open(typeof(TestDictationService), typeof(IBhDictationService2), address);
            // A bare ChannelFactory bypasses the client factories, so the fault reaches the test
            // exactly as the service's error handling sent it.
            var factory = new ChannelFactory<IBhDictationService2>(Loopback.TcpBinding(), address);
            try
            {
                var channel = factory.CreateChannel();
                var fault = Assert.Throws<FaultException<BhErrorCode>>(() => channel.StartUpload(plainException ? Guid.Empty : Guid.NewGuid(), null, null));
                Assert.Equal(code, fault.Detail);
                Assert.Equal(message, fault.Message);
            }
            finally
            {
                factory.Abort();
                Loopback.Stop(host);
            }
        }

        [Fact]
        public void PortSharingConfigGetsTheAccountOnceAndKeepsBackups()
        {
            // The temp path is created as a folder, so the backups written next to the config can
            // be counted and then deleted along with it.
            var folder = Directory.CreateDirectory(Loopback.TempFile("")).FullName;
            var path = Path.Combine(folder, "SMSvcHost.exe.config");
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><runtime><gcConcurrent enabled=\"false\" /></runtime></configuration>");
            const string sid = "S-1-5-21-100-200-300-1001";
            try
            {
                Assert.False(PortSharingConfigEditor.VerifyUserIsInPortSharingServiceConfig(sid, path));
                // Called twice: the account appears only once, but each call writes a backup,
                // which gives the two backup files checked below.
                PortSharingConfigEditor.UpdatePortSharingServiceConfig(sid, path);
                PortSharingConfigEditor.UpdatePortSharingServiceConfig(sid, path);

                Assert.True(PortSharingConfigEditor.VerifyUserIsInPortSharingServiceConfig(sid, path));
                var accounts = XDocument.Load(path).Descendants("allowAccounts").Single().Elements("add").Select(e => (string)e.Attribute("securityIdentifier"));
                // The update creates allowAccounts with five fixed entries, then the given SID
                // last.
                Assert.Equal(new[] { "S-1-5-18", "S-1-5-19", "S-1-5-20", "S-1-5-32-544", "S-1-5-32-568", sid }, accounts);
                Assert.Equal(2, Directory.GetFiles(folder, "SMSvcHost.exe.configbackup_*").Length);
                // Assert.Throws matches the exact type, so a missing file must raise a plain
                // Exception and not a derived one.
                Assert.Throws<Exception>(() => PortSharingConfigEditor.VerifyUserIsInPortSharingServiceConfig(sid, path + ".missing"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// Records the path that SetCustomBindings receives instead of editing bindings, so the
        /// test can check which file the base class passes in.
        /// </summary>
        private class StsConfigManager : STSConfigManagerBase
        {
            public StsConfigManager(IConfigEditor configEditor) : base(configEditor, new XDocumentWrapper())
            {
            }

            public string CustomBindingsFile;

            protected override void SetCustomBindings(XDocument xdoc, string filePath, STSSettings settings) => CustomBindingsFile = filePath;
        }

        [Fact]
        public void StsSettingsAreWrittenToTheClientConfigAndTheIdentityFile()
        {
            var clientConfig = Loopback.TempFile(".config");
            var identityFile = Loopback.TempFile(".config");
            // The endpoint starts on another host and site with port 8443; the test expects only
            // the host and site to change.
            File.WriteAllText(clientConfig, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings /><system.serviceModel><client>" +
                "<endpoint name=\"STSTrustService\" address=\"https://old-host:8443/oldsite/Trust.svc\" binding=\"basicHttpBinding\" contract=\"IWSTrustChannelContract\" />" +
                "</client></system.serviceModel></configuration>");
            File.WriteAllText(identityFile, "<configuration><system.identityModel><identityConfiguration><audienceUris><add value=\"https://old/\" /></audienceUris>" +
                "<securityTokenHandlers><securityTokenHandlerConfiguration><issuerNameRegistry><trustedIssuers><add name=\"Old\" thumbprint=\"00\" />" +
                "</trustedIssuers></issuerNameRegistry></securityTokenHandlerConfiguration></securityTokenHandlers></identityConfiguration></system.identityModel></configuration>");
            try
            {
                var manager = new StsConfigManager(new ConfigEditor(clientConfig));
                manager.SetSTSSettings(identityFile, new STSSettings { Host = "sts.test", SiteName = "newsite", Realm = "https://app/", Authority = "New", SigningCertThumbprint = "AB12" });
                Assert.Equal(identityFile, manager.CustomBindingsFile);
                // Settings that carry only a site name are refused with a FaultException.
                Assert.Throws<FaultException>(() => manager.SetSTSSettings(identityFile, new STSSettings { SiteName = "other" }));

                // A fresh manager and editor read the values back from disk, which shows the first
                // call saved them.
                var settings = new StsConfigManager(new ConfigEditor(clientConfig)).GetSTSSettings(identityFile);
                Assert.Equal(("sts.test", "newsite", "https://app/", "New", "AB12"),
                    (settings.Host, settings.SiteName, settings.Realm, settings.Authority, settings.SigningCertThumbprint));
                // The new address keeps the scheme, port and Trust.svc path, with only the host
                // and site replaced.
                Assert.Equal("https://sts.test:8443/newsite/Trust.svc", new ConfigEditor(clientConfig).GetClientEndpointUrl("STSTrustService"));
            }
            finally
            {
                File.Delete(clientConfig);
                File.Delete(identityFile);
            }
        }

        [Fact]
        public void SslLookupsFindCertificatesInTheMachineStore()
        {
            // The instance method goes through the ISSLCertificateHelper interface, while
            // FindCertificates is called statically on SSLCertificateHelper.
            ISSLCertificateHelper helper = new SslCertificateWrapper();
            const string subject = "TalraLio Test Certificate";
            WithCertificates(StoreName.My, () =>
            {
                Assert.Equal(Second.Thumbprint, helper.FindCertificate(X509FindType.FindByThumbprint, Second.Thumbprint, false).Thumbprint);
                // Searching by subject finds both test certificates, and an empty subject finds
                // none.
                Assert.Equal(2, SSLCertificateHelper.FindCertificates(X509FindType.FindBySubjectName, subject, false).Count);
                Assert.Empty(SSLCertificateHelper.FindCertificates(X509FindType.FindBySubjectName, "", false));
                // FindCertificate needs exactly one match: two matches by subject throw
                // BHException, and so does an unknown thumbprint.
                Assert.Contains("Multiple certificates", Assert.Throws<BHException>(() => helper.FindCertificate(X509FindType.FindBySubjectName, subject, false)).Message);
                Assert.Contains("was not found", Assert.Throws<BHException>(() => helper.FindCertificate(X509FindType.FindByThumbprint, new string('0', 40), false)).Message);
                // A null distinguished name is reported as not found rather than as an argument
                // error.
                Assert.Contains("was not found", Assert.Throws<BHException>(() => helper.FindCertificateBySubjectDistinguishedName(null)).Message);
            }, First, Second);
        }
    }
}
