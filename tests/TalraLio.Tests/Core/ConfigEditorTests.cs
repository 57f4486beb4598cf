/*
 * Exercises ConfigEditor on a temporary config file that holds one app setting and a service model
 * section with a binding, a behaviour and a client endpoint for IFoo. The tests change host names,
 * app settings, encrypted settings, endpoint addresses, AD settings and integration registrations.
 * After saving, they open a new editor on the same file to check what was written. Dispose removes
 * the file.
 */
using System;
using System.IO;
using System.Security;
using TalraLio.Core;
using TalraLio.Core.Configurations;
using Xunit;

namespace TalraLio.Tests.Core;

public class ConfigEditorTests : IDisposable
{
    private readonly string _path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");

    public ConfigEditorTests()
    {
        File.WriteAllText(_path,
@"<?xml version='1.0' encoding='utf-8'?>
<configuration>
  <appSettings><add key='Plain' value='one'/></appSettings>
  <system.serviceModel>
<bindings><basicHttpBinding><binding name='big' maxReceivedMessageSize='1000'/></basicHttpBinding></bindings>
<behaviors><endpointBehaviors><behavior name='quiet'/></endpointBehaviors></behaviors>
<client><endpoint name='Main' address='http://old.invalid/svc' binding='basicHttpBinding' bindingConfiguration='big' contract='IFoo'/></client>
  </system.serviceModel>
</configuration>");
    }

    public void Dispose() => File.Delete(_path);

    /// <summary>
    /// The endpoint's contract is matched against this type's name.
    /// </summary>
    private interface IFoo { }

    [Fact]
    public void HostNameIsSetOnlyForTheInterfacesNamed()
    {
        var editor = new ConfigEditor(_path);
        // No type named IFoo is given, so the endpoint's address stays as it was.
        editor.SetClientHostNameForInterfaces("new.invalid", new[] { typeof(string) });
        Assert.Equal("http://old.invalid/svc", editor.GetClientEndpointUrl("Main"));
        // Once IFoo is included, only the host part of the address changes and the path is kept.
        editor.SetClientHostNameForInterfaces("new.invalid", new[] { typeof(string), typeof(IFoo) });
        Assert.Equal("http://new.invalid/svc", editor.GetClientEndpointUrl("Main"));
    }

    [Fact]
    public void SettingsEndpointsAndSectionsAreSavedToTheFile()
    {
        var editor = new ConfigEditor(_path);
        Assert.False(editor.IsCurrentAppConfig());
        Assert.Equal(_path, editor.FilePath);
        Assert.Equal("one", editor.GetAppSetting("Plain"));
        // The typed overload returns the given default when the stored text does not parse as that
        // type.
        Assert.Equal(5, editor.GetAppSetting("Plain", 5));

        editor.SetAppSetting("Count", "3");
        editor.SetEncryptedAppSetting("Secret", "pa55");
        var secure = new SecureString();
        foreach (var c in "s3cure") secure.AppendChar(c);
        editor.SetEncryptedAppSetting("SecureSecret", secure);
        // Stored with extra entropy, so reading it back needs the same entropy string.
        editor.SetEncryptedAppSetting("Other", "x", "my entropy");
        // The endpoint name is given in lower case here and in upper case when read back, so the
        // lookup ignores case.
        editor.SetClientEndpointUrl("http://127.0.0.1:8080/svc", "main");
        var ad = new ADSettings { UseDomainMappings = true, Use521Authentication = true };
        ad.DomainMappings.Add(new DomainMapping { Domain = "corp", DomainController = "dc1" });
        new ADSettingsConfigHelper(editor).UpdateSettings(ad);
        editor.Save();

        IConfigEditor reopened = new ConfigEditor(_path);
        var concrete = (ConfigEditor)reopened;
        Assert.Equal(3, concrete.GetAppSetting("Count", 0));
        // The stored text is not the plain value; only the encrypted getter decodes it.
        Assert.NotEqual("pa55", reopened.GetAppSetting("Secret"));
        Assert.Equal("pa55", concrete.GetEncryptedAppSetting("Secret"));
        Assert.Equal("s3cure", concrete.GetEncryptedAppSetting("SecureSecret"));
        Assert.Equal(4, concrete.GetEncryptedAppSettingAsSecureString("Secret").Length);
        Assert.Equal("x", concrete.GetEncryptedAppSetting("Other", "my entropy"));
        // An absent encrypted setting reads as an empty string rather than null.
        Assert.Equal("", concrete.GetEncryptedAppSetting("Absent"));

        Assert.Equal("http://127.0.0.1:8080/svc", reopened.GetClientEndpointUrl("MAIN"));
        // With no name, the endpoint is found by its contract alone. A name that matches no
        // endpoint gives null.
        Assert.Equal("Main", reopened.GetClientEndpoint("IFoo", null).Name);
        Assert.Null(reopened.GetClientEndpoint("IFoo", "Other"));
        Assert.Equal("big", reopened.GetBindingConfigurationElement("basicHttpBinding", "big").Name);
        Assert.NotNull(reopened.GetEndpointBehaviour("quiet"));

        var settings = new ADSettingsConfigHelper(reopened).GetSettings();
        Assert.True(settings.Use521Authentication);
        Assert.True(settings.UseDomainMappings);
        // This was never set in the ADSettings that were written, so it reads back false.
        Assert.False(settings.UseCustomDCResolution);
        Assert.Equal("dc1", Assert.Single(settings.DomainMappings).DomainController);
    }

    [Fact]
    public void IntegrationsAreRegisteredInTheirSectionOfAnExistingFile()
    {
        // Registration returns true and writes the section to the file, which a fresh editor then
        // reads.
        Assert.True(IntegrationSection.RegisterIntegration(new ConfigEditor(_path), "Some.IHandler", "Some.Handler, Some"));
        var section = (IntegrationSection)new ConfigEditor(_path).GetSection(IntegrationSection.SectionName);
        Assert.Equal("Some.Handler, Some", section.Items["Some.IHandler"].Target);
        // The indexer returns null for an unregistered key rather than throwing.
        Assert.Null(section.Items["Other"]);
        // Opening a file that does not exist throws.
        Assert.Throws<Exception>(() => new ConfigEditor(_path + ".missing"));
    }
}
