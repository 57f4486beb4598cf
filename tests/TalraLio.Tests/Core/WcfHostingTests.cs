/*
 * Hosts a WCF echo service in a separate application domain configured from a generated file. It
 * then calls the service over net.tcp at an address that EnterpriseWCFUtilities builds from a
 * registry setting. The test writes the config with a free loopback port, starts the host through
 * ServiceHostWrapperFactory and sets WebServicesServer under the current user's settings key. It
 * checks the generated URI and a round trip before stopping the host. Afterwards the registry
 * value is put back, or deleted if it was absent.
 */
using System;
using System.IO;
using System.ServiceModel;
using Microsoft.Win32;
using TalraLio.Core;
using TalraLio.Core.WCF;
using TalraLio.Tests.Wcf;
using Xunit;

namespace TalraLio.Tests.Core;

[ServiceContract]
public interface IEchoService
{
    [OperationContract]
    string Echo(string text);
}

public class EchoService : IEchoService
{
    public string Echo(string text) => "echo " + text;
}

// Runs in an application domain whose configuration file describes the service, as a server's does.
public class EchoServer : MarshalByRefObject
{
    /// <summary>
    /// Set by Start, so Stop must come after Start.
    /// </summary>
    private IServiceHostWrapper _host;

    public string Start()
    {
        // Start then returns ServiceName, which the test expects to be "Echo".
        _host = new ServiceHostWrapperFactory().CreateServiceHostWrapper<EchoService>("Echo");
        _host.Start();
        return _host.ServiceName;
    }

    public void Stop() => _host.Stop();
}

public class WcfHostingTests
{
    private const string SettingsKey = @"Software\TalraLio\TotalSpeech\v3";

    [Fact]
    public void HostedServiceAnswersAtTheAddressBuiltFromTheRegistrySetting()
    {
        // The same port goes into both the config file and the expected address.
        var port = Loopback.FreePort();

        var configFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
        // The service and contract names are the types' full names, which WCF uses to match this
        // config to EchoService. Security mode None matches the client binding used below.
        File.WriteAllText(configFile, string.Format(
@"<configuration><system.serviceModel>
  <bindings><netTcpBinding><binding name='open'><security mode='None'/></binding></netTcpBinding></bindings>
  <behaviors><serviceBehaviors><behavior/></serviceBehaviors></behaviors>
  <services><service name='{0}'><endpoint address='net.tcp://127.0.0.1:{1}/Echo' binding='netTcpBinding' bindingConfiguration='open' contract='{2}'/></service></services>
</system.serviceModel></configuration>", typeof(EchoService).FullName, port, typeof(IEchoService).FullName));
        // A new domain is needed because the configuration file is read per domain. Its base
        // directory is the current one, so the test assembly loads there.
        var domain = AppDomain.CreateDomain("EchoServer", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = configFile });
        // Saved so that the finally block can restore the existing setting.
        var previous = Registry.CurrentUser.OpenSubKey(SettingsKey)?.GetValue("WebServicesServer");
        try
        {
            // EchoServer derives from MarshalByRefObject, so its calls run in the new domain
            // through a proxy.
            var server = (EchoServer)domain.CreateInstanceAndUnwrap(typeof(EchoServer).Assembly.FullName, typeof(EchoServer).FullName);
            Assert.Equal("Echo", server.Start());

            using (var key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                key.SetValue("WebServicesServer", "127.0.0.1");
            }
            var address = EnterpriseWCFUtilities.GenerateEndpointAddress(port + "/Echo");
            Assert.Equal(new Uri("net.tcp://127.0.0.1:" + port + "/Echo"), address.Uri);

            var factory = new ChannelFactory<IEchoService>(new NetTcpBinding(SecurityMode.None), address);
            Assert.Equal("echo hi", factory.CreateChannel().Echo("hi"));
            factory.Close();

            // Once stopped, the address refuses connections.
            server.Stop();
            Assert.ThrowsAny<Exception>(() => new ChannelFactory<IEchoService>(new NetTcpBinding(SecurityMode.None), address).CreateChannel().Echo("again"));
        }
        finally
        {
            // The domain is left loaded: under Mono, unloading a domain that hosted a ServiceHost lets its
            // listener thread crash the whole test process later on.
            File.Delete(configFile);
            using (var key = Registry.CurrentUser.CreateSubKey(SettingsKey))
            {
                // The false argument makes the delete pass quietly when the value is already
                // missing.
                if (previous == null) key.DeleteValue("WebServicesServer", false);
                else key.SetValue("WebServicesServer", previous);
            }
        }
    }
}
