/*
 * Checks that IntegrationHandlerFactory loads a handler from the DLL named by a registry value
 * under HKEY_LOCAL_MACHINE. The value is named after the interface's full type name. Register sets
 * or removes that value, and the finally block clears it again.
 */
using System.IO;
using Microsoft.Win32;
using TalraLio.Core;
using TalraLio.Core.Integration;
using TalraLio.NetCommon;
using Xunit;

namespace TalraLio.Tests.Core;

public interface IProbeIntegrationHandler
{
    string Name { get; }
}

/// <summary>
/// This implementation lives in the test assembly, so registering that assembly's path lets the
/// factory find it.
/// </summary>
public class ProbeIntegrationHandler : IProbeIntegrationHandler
{
    public string Name => "probe";
}

public class IntegrationHandlerFactoryTests
{
    private static readonly string ValueName = typeof(IProbeIntegrationHandler).FullName;

    private static void Register(string path)
    {
        using (var key = Registry.LocalMachine.CreateSubKey(IntegrationHandlerFactory.INTEGRATIONS_KEY))
        {
            if (path == null) key.DeleteValue(ValueName, false);
            else key.SetValue(ValueName, path);
        }
    }

    [Fact]
    public void HandlerIsLoadedFromTheDllNamedInTheRegistry()
    {
        var factory = new IntegrationHandlerFactory();
        try
        {
            Register(typeof(ProbeIntegrationHandler).Assembly.Location);
            // Four cases: an assembly with an implementation gives an instance, one without gives
            // null, a missing DLL throws BHException, and no registry value gives null.
            Assert.Equal("probe", factory.CreateHandlerInstance<IProbeIntegrationHandler>().Name);

            Register(typeof(RegistryAccessor).Assembly.Location);
            Assert.Null(factory.CreateHandlerInstance<IProbeIntegrationHandler>());

            Register(Path.Combine(Path.GetTempPath(), "missing-handler.dll"));
            Assert.Throws<BHException>(() => factory.CreateHandlerInstance<IProbeIntegrationHandler>());

            Register(null);
            Assert.Null(factory.CreateHandlerInstance<IProbeIntegrationHandler>());
        }
        finally
        {
            Register(null);
        }
    }
}
