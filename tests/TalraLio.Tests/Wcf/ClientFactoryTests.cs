/*
 * Exercises the client-side channel factories against loopback WCF hosts. ServiceFactory2.Instance
 * and ServiceFactory build proxies over basic HTTP or net.tcp from one of three sources: an app
 * config, a given ConfigEditor, or the file named by ClientConfigHelper.TotalSpeechConfigFileName.
 * Each test writes a temporary client config with Loopback.WriteClientConfig, opens a host and
 * calls the service, then stops the host and deletes the file in finally. The singleton keeps its
 * editor, providers and handlers between tests, so Dispose resets it after each one. Other tests
 * cover endpoint-name resolution, channel factory caching, error and token interception, and
 * duplex callbacks.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens;
using System.IO;
using System.Linq;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.Core.Credentials;
using TalraLio.WcfComms.Common.Interfaces;
using TalraLio.WcfServices;
using Xunit;

namespace TalraLio.Tests.Wcf
{
    public class ClientFactoryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh instance for each test and disposes it afterwards, so whatever a
        /// test set on the singleton is cleared before the next test starts.
        /// </summary>
        public void Dispose() => Loopback.ResetServiceFactory2();

        /// <summary>Makes client calls in an application domain whose app config is a test file.</summary>
        public class AppConfigClient : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the second application domain, where ServiceFactory2.Instance is a
            /// separate singleton that reads the test config. TestUtilitiesService answers with the
            /// argument's length ("hello" gives 5 in another test), so the results 1 to 4 show
            /// which call came back.
            /// </summary>
            public int[] CallEveryWay()
            {
                var factory = ServiceFactory2.Instance;
                // A raw channel is a bare proxy that the caller closes once it has been used.
                var raw = factory.CreateRawChannel<IUtilitiesService>();
                var results = new List<int> { raw.GetNextIdentifier("a") };
                ((IClientChannel)raw).Close();
                results.Add(factory.Create<IUtilitiesService>().GetNextIdentifier("ab"));
                // With an editor set, the app config's CommsType picks the ...Tcp endpoints.
                factory.SetConfigEditor(new ConfigEditor());
                results.Add(factory.Create<IUtilitiesService>().GetNextIdentifier("abc"));
                // A plain ServiceFactory, built here rather than shared, also ends up on the Tcp
                // endpoint, as the fourth recorded scheme shows.
                results.Add(new ServiceFactory().Create<IUtilitiesService>().GetNextIdentifier("abcd"));
                return results.ToArray();
            }
        }

        [Fact]
        public void ProxiesBuiltFromTheAppConfigCallTheServiceOverBasicHttpAndNetTcp()
        {
            var service = new TestUtilitiesService();
            var http = Loopback.Http("Utilities");
            var tcp = Loopback.Tcp("Utilities");
            // The config holds two named endpoints for the same contract, one per transport, so
            // the scheme the service records shows which endpoint each call used.
            var config = Loopback.WriteClientConfig(Loopback.TempFile(".config"), "Tcp",
                ("UtilitiesService", typeof(IUtilitiesService), http), ("UtilitiesServiceTcp", typeof(IUtilitiesService), tcp));
            var host = Loopback.Open(service, typeof(IUtilitiesService), http, tcp);
            // A new domain is needed because a domain's configuration file is fixed when the
            // domain is created. ApplicationBase lets the new domain load this test assembly from
            // the same folder.
            var domain = AppDomain.CreateDomain("app-config", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // AppConfigClient derives from MarshalByRefObject, so the instance lives in the
                // new domain and the test holds only a proxy to it.
                var client = (AppConfigClient)domain.CreateInstanceAndUnwrap(typeof(AppConfigClient).Assembly.FullName, typeof(AppConfigClient).FullName);
                Assert.Equal(new[] { 1, 2, 3, 4 }, client.CallEveryWay());
                // Schemes lists the URI scheme of each incoming call in order: the first two calls
                // used the plain endpoint and the last two used the Tcp one.
                Assert.Equal(new[] { "http", "http", "net.tcp", "net.tcp" }, service.Schemes);
            }
            finally
            {
                // Unloading in finally keeps the second domain and its config from lingering into
                // later tests when an assertion fails.
                AppDomain.Unload(domain);
                Loopback.Stop(host);
                File.Delete(config);
            }
        }

        [Fact]
        public void CachedChannelFactoryIsKeptUntilTheCredentialsOrTheConfigFileChange()
        {
            var service = new TestUtilitiesService();
            // Basic HTTP: Mono's net.tcp listener now and then leaves one of several quick
            // connections unanswered, and the call then waits for ever.
            var http = Loopback.Http("Utilities");
            // Only the Http-suffixed endpoint is written, and CommsType is "Http", so every call
            // here goes over basic HTTP.
            var config = Loopback.WriteClientConfig(Loopback.TempFile(".config"), "Http", ("UtilitiesServiceHttp", typeof(IUtilitiesService), http));
            var otherConfig = Loopback.TempFile(".config");
            // The copy is byte for byte the same as config. Switching to it still drops the cached
            // factory, which shows that a change of file path alone counts.
            File.Copy(config, otherConfig);
            var host = Loopback.Open(service, typeof(IUtilitiesService), http);
            // RecordingProvider keeps the channel factories it makes in Made and counts the ones
            // it has disposed in Disposed.
            var provider = new RecordingProvider();
            var credentials = new EditableCredentialsProvider();
            credentials.SetCredentials(new UserCredentials("ann", "pw"));
            var factory = ServiceFactory2.Instance;
            try
            {
                factory.SetChannelFactoryProvider(provider);
                factory.SetConfigEditor(new ConfigEditor(config));
                factory.SetCredentialsProvider(credentials);
                factory.Create<IUtilitiesService>().GetNextIdentifier("a");
                // A new editor for the same file keeps the cached channel factory, as the single
                // entry in Made shows.
                factory.SetConfigEditor(new ConfigEditor(config));
                factory.Create<IUtilitiesService>().GetNextIdentifier("b");
                Assert.Single(provider.Made);
                // The cached factory reports that it needs no new credentials for the credentials
                // currently set.
                Assert.False(provider.Made[0].RequiresCredentials(credentials.GetCredentials()));

                // Changing the credentials makes the next Create build a second factory. The first
                // one is not disposed, as Disposed stays at 0.
                credentials.SetCredentials(new UserCredentials("bob", "pw2"));
                factory.Create<IUtilitiesService>().GetNextIdentifier("c");
                Assert.Equal(2, provider.Made.Count);
                Assert.False(provider.Made[1].RequiresCredentials(credentials.GetCredentials()));
                Assert.Equal(0, provider.Disposed);

                // Pointing the editor at another file disposes the cached factory straight away,
                // before any new Create.
                factory.SetConfigEditor(new ConfigEditor(otherConfig));
                Assert.Equal(1, provider.Disposed);
                factory.Create<IUtilitiesService>().GetNextIdentifier("d");
                Assert.Equal(3, provider.Made.Count);
                // All four calls reached the service, spread over the three factories made.
                Assert.Equal(4, service.Schemes.Count);
            }
            finally
            {
                Loopback.Stop(host);
                File.Delete(config);
                File.Delete(otherConfig);
            }
        }

        [Fact]
        public void ServiceFactoryFallsBackOnTheTotalSpeechConfigForOneWayAndDuplexChannels()
        {
            // The factory gets no editor here, so it must find both endpoints in this file, which
            // is written next to the assembly that declares ClientConfigHelper.
            var utilities = Loopback.Tcp("Utilities");
            var session = Loopback.Tcp("Session");
            var totalSpeechConfig = Path.Combine(Path.GetDirectoryName(typeof(ClientConfigHelper).Assembly.Location), ClientConfigHelper.TotalSpeechConfigFileName);
            Loopback.WriteClientConfig(totalSpeechConfig, "Tcp",
                ("UtilitiesServiceTcp", typeof(IUtilitiesService), utilities), ("SessionServiceTcp", typeof(IBhSessionService), session));
            var hosts = new[]
            {
                Loopback.Open(new TestUtilitiesService(), typeof(IUtilitiesService), utilities),
                Loopback.Open(typeof(TestSessionService), typeof(IBhSessionService), session)
            };
            try
            {
                var factory = new ServiceFactory();
                // A request-reply call through this fallback config returns 5, the length of
                // "hello".
                Assert.Equal(5, factory.Create<IUtilitiesService>().GetNextIdentifier("hello"));

                var callback = new SessionCallback();
                // Passing the callback object and the base endpoint name builds a duplex channel
                // that the service can call back on.
                var channel = factory.Create<IBhSessionService>(callback, "SessionService");
                channel.StartSession();
                channel.ProcessMessage(7, 1, "<a/>");
                // Next returns the service's next callback: the two numbers joined by slashes,
                // then the payload prefixed with re:.
                Assert.Equal("7/1/re:<a/>", callback.Next());
                // Mono's net.tcp duplex channels never finish Close, so the session is aborted.
                ((IClientChannel)channel).Abort();
            }
            finally
            {
                Array.ForEach(hosts, Loopback.Stop);
                File.Delete(totalSpeechConfig);
            }
        }

        /// <summary>
        /// An empty resolver, used only to show that Register with a bare ServiceEndpoint throws
        /// ArgumentException.
        /// </summary>
        public class TestResolver : ServiceResolverBase
        {
        }

        [Fact]
        public void ResolversMapContractsToEndpointNamesAndRejectUnknownContracts()
        {
            // The optional argument is a suffix: "Tcp" is appended to the endpoint name, while no
            // argument, an empty string and null all give the base name.
            Assert.Equal("SessionServiceTcp", ServiceResolver.Instance.Resolve<IBhSessionService>("Tcp").Name);
            Assert.Equal("SessionService", ServiceResolver.Instance.Resolve<IBhSessionService>().Name);
            Assert.Equal("SessionService", ServiceResolver.Instance.Resolve<IBhSessionService>(string.Empty).Name);
            Assert.Equal("UtilitiesService", ServiceResolver.Instance.Resolve<IUtilitiesService>(null).Name);
            Assert.Equal("FileTransferService2", ServiceResolver.Instance.Resolve<TalraLio.WcfServices.FileTransfer.IFileTransfer2>().Name);
            Assert.Equal("SynchronisationService", ServiceResolver.Instance.Resolve<IBhSynchronisationService>().Name);
            // The federated resolver has its own name for the session contract, and it throws
            // ArgumentException, naming the contract, for one it has no entry for.
            Assert.Equal("FederatedSessionService", FederatedServiceResolver.Instance.Resolve<IBhSessionService>().Name);

            var error = Assert.Throws<ArgumentException>(() => FederatedServiceResolver.Instance.Resolve<IUtilitiesService>());
            Assert.Contains("IUtilitiesService", error.Message);
            Assert.Throws<ArgumentException>(() => new TestResolver().Register<IUtilitiesService>(new ServiceEndpoint()));
        }

        /// <summary>
        /// Collects each exception handed to the factory's error handler, so the test can compare
        /// it with what the caller saw.
        /// </summary>
        private class RecordingErrorHandler : IServiceErrorHandler
        {
            public readonly List<Exception> Handled = new List<Exception>();

            public void HandleException(Exception ex) => Handled.Add(ex);
        }

        /// <summary>
        /// Counts GetToken calls. Each call returns a new user-name token, whose type name the
        /// provider records.
        /// </summary>
        private class CountingTokenProvider : ITokenProvider
        {
            public int Fetched;

            public object GetToken()
            {
                Fetched++;
                return new UserNameSecurityToken("ann", "pw");
            }
        }

        [Fact]
        public void InterceptorsHandServiceErrorsToTheHandlerAndAttachTokens()
        {
            // Basic HTTP, as in CachedChannelFactoryIsKeptUntilTheCredentialsOrTheConfigFileChange.
            var http = Loopback.Http("Utilities");
            var config = Loopback.WriteClientConfig(Loopback.TempFile(".config"), "Http", ("UtilitiesServiceHttp", typeof(IUtilitiesService), http));
            var host = Loopback.Open(new TestUtilitiesService(), typeof(IUtilitiesService), http);
            var provider = new RecordingProvider();
            var handler = new RecordingErrorHandler();
            var factory = ServiceFactory2.Instance;
            try
            {
                factory.SetChannelFactoryProvider(provider);
                factory.SetConfigEditor(new ConfigEditor(config));
                factory.SetErrorHandler(handler);
                // The caller and the handler see the same FaultException object, so interception
                // passes the fault on rather than wrapping it.
                var fault = Assert.Throws<FaultException>(() => factory.Create<IUtilitiesService>().GetServiceAttribute("colour"));
                Assert.Same(fault, handler.Handled.Single());
                // Raw channels go through the same error interception, which adds a second handled
                // exception.
                var raw = factory.CreateRawChannel<IUtilitiesService>();
                Assert.Throws<FaultException>(() => raw.GetServiceAttribute("size"));
                Assert.Equal(2, handler.Handled.Count);
                ((IClientChannel)raw).Close();

                // Each call fetches one token; the other names of Issued and ActAs take the same path.
                var tokens = new CountingTokenProvider();
                // The overload without a TokenAction is recorded as actAs, so ActAs is the
                // default; IssuedToken is recorded like Issued.
                factory.Create<IUtilitiesService>(tokens, TokenAction.Issued).GetNextIdentifier("a");
                factory.Create<IUtilitiesService>(tokens).GetNextIdentifier("b");
                factory.CreateRawChannel<IUtilitiesService>(tokens, TokenAction.ActAs).GetNextIdentifier("c");
                factory.CreateRawChannel<IUtilitiesService>(tokens, TokenAction.IssuedToken).GetNextIdentifier("d");
                Assert.Equal(new[] { "issued:UserNameSecurityToken", "actAs:UserNameSecurityToken", "actAs:UserNameSecurityToken", "issued:UserNameSecurityToken" },
                    provider.TokenCalls);
                // GetToken runs once per call, four times in all.
                Assert.Equal(4, tokens.Fetched);
            }
            finally
            {
                Loopback.Stop(host);
                File.Delete(config);
            }
        }

        [Fact]
        public void DuplexSessionServiceCallsTheClientBack()
        {
            var address = Loopback.Tcp("Session");
            var config = Loopback.WriteClientConfig(Loopback.TempFile(".config"), "Tcp", ("SessionServiceTcp", typeof(IBhSessionService), address));
            var host = Loopback.Open(typeof(TestSessionService), typeof(IBhSessionService), address);
            try
            {
                ServiceFactory2.Instance.SetConfigEditor(new ConfigEditor(config));
                var callback = new SessionCallback();
                // Create with a callback object builds a duplex proxy from the editor set on the
                // singleton.
                var session = ServiceFactory2.Instance.Create<IBhSessionService>(callback);
                session.StartSession();
                session.ProcessMessage(42, 3, "<hello/>");
                Assert.Equal("42/3/re:<hello/>", callback.Next());
                // StopSession makes the service send one last "closing" callback; the channel is
                // aborted only after that has been read.
                session.StopSession();
                Assert.Equal("closing", callback.Next());
                ((IClientChannel)session).Abort();
            }
            finally
            {
                Loopback.Stop(host);
                File.Delete(config);
            }
        }
    }
}
