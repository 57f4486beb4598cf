/*
 * Writes known values under the local-machine registry key that DataConfiguration reads, builds a
 * configuration, and checks its folders, path placeholders and flags. Folder values have
 * environment variables expanded and trailing backslashes dropped. ExpandPath swaps a leading
 * bracketed folder name for that folder. Every value the test touches is put back or deleted in
 * the finally block.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using TalraLio.Office.Create.Data.Config;
using Xunit;

namespace TalraLio.Tests.OfficeCreateDataConfig
{
    public class DataConfigurationTests
    {
        // The key is fixed in DataConfiguration; the values the test sets are put back afterwards.
        // The folders' creation with a "Users" access rule is Windows-only (Mono fails to map the
        // account and the code swallows that), so it is not checked here.
        private const string Key = @"Software\Northbeam Solutions\iCreate";
        /// <summary>
        /// These are all the values the test writes, so the cleanup can restore or delete each one.
        /// </summary>
        private static readonly string[] Names = { "MachineDataFolder", "iTemplatesFolder", "DEBUG", "UseSQL", "NetworkOnlyMode", "TalraLioEnabled", "LoggingLevel" };

        [Fact]
        public void FoldersAndFlagsComeFromTheRegistryAndPlaceholdersExpand()
        {
            var root = Path.Combine(Path.GetTempPath(), "icreate-" + Guid.NewGuid().ToString("N"));
            var key = Registry.LocalMachine.CreateSubKey(Key);
            // A null entry marks a value that did not exist before, so the cleanup deletes it
            // instead of restoring it.
            var saved = Names.Select(n => key.GetValue(n)).ToArray();
            try
            {
                Environment.SetEnvironmentVariable("ICREATE_TEST_ROOT", root);
                // Both the trailing backslash and the environment variable are handled, so this
                // reads back as root followed by \machine.
                key.SetValue("MachineDataFolder", @"%ICREATE_TEST_ROOT%\machine\");
                key.SetValue("iTemplatesFolder", root + @"\templates\");
                key.SetValue("DEBUG", "1");
                // The word "true" does not turn IsSQLInstallation on. The flags that read as on
                // below were written as "1".
                key.SetValue("UseSQL", "true");
                key.SetValue("NetworkOnlyMode", "1");
                key.SetValue("TalraLioEnabled", "0");
                key.SetValue("LoggingLevel", "4");
                key.Flush();

                IDataConfiguration config = new DataConfiguration();

                Assert.Equal(root + @"\machine", config.MachineDataFolder);
                Assert.Equal(root + @"\templates", config.TemplatesFolder);
                Assert.Equal(root + @"\machine\forms\a.xml", config.ExpandPath(@"[MACHINEDATAFOLDER]\forms\a.xml"));
                Assert.Equal(root + @"\templates\x.dotx", config.ExpandPath(@"[TEMPLATESFOLDER]\x.dotx"));
                Assert.Equal(config.UserDataFolder + @"\u.xml", config.ExpandPath(@"[USERDATAFOLDER]\u.xml"));
                // The placeholder after a\ stays as written, while the environment variable after
                // it is still expanded to the root.
                Assert.Equal(@"a\[TEMPLATESFOLDER]" + root, config.ExpandPath(@"a\[TEMPLATESFOLDER]%ICREATE_TEST_ROOT%"));
                Assert.True(config.DEBUG);
                Assert.False(config.IsSQLInstallation);
                Assert.True(config.IsNetworkOnlyMode);
                Assert.False(config.TalraLioEnabled);
                // LoggingLevel is static, so it is read from the class rather than from this
                // instance.
                Assert.Equal(4, DataConfiguration.LoggingLevel);
            }
            finally
            {
                for (var i = 0; i < Names.Length; i++)
                {
                    if (saved[i] == null) key.DeleteValue(Names[i], false);
                    else key.SetValue(Names[i], saved[i]);
                }
                key.Close();
                Environment.SetEnvironmentVariable("ICREATE_TEST_ROOT", null);
                // The configuration may create folders under root, so the temporary tree is
                // removed if it exists.
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
