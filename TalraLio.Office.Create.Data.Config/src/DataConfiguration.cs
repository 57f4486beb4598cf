/*
 * Reads product settings from a registry key and exposes them as folder paths and on/off flags.
 * The folder getters read a value from the local machine hive, strip one trailing backslash and
 * create the directory if it is missing before returning it. ExpandPath swaps a leading
 * placeholder for one of those folder properties and then expands environment variables. Nothing
 * is cached, so each property access reads the registry again. The only shared state is a static
 * access rule, which is applied to directories that CreateDirectory makes.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace TalraLio.Office.Create.Data.Config
{
    public sealed class DataConfiguration : IDataConfiguration
    {
        /// <summary>
        /// Default subkey, used under both the local machine and current user hives when no key is
        /// passed.
        /// </summary>
        private const string iCreateRegistryKey = @"Software\Northbeam Solutions\iCreate";
        /// <summary>
        /// Placeholders are matched only at the very start of a path, by ReplacePrefix.
        /// </summary>
        private const string MachineDataFolderPlaceHolder = "[MACHINEDATAFOLDER]";
        private const string TemplateFolderPlaceHolder = "[TEMPLATESFOLDER]";
        private const string UserDataFolderPlaceHolder = "[USERDATAFOLDER]";

        /// <summary>
        /// Allow rule granting Modify to the "Users" account, built once in the static constructor.
        /// </summary>
        private static readonly FileSystemAccessRule AccessRule;

        static DataConfiguration()
        {
            AccessRule = new FileSystemAccessRule("Users", FileSystemRights.Modify, AccessControlType.Allow);
        }

        /// <summary>
        /// Removes at most one backslash, so "C:\Data\\" becomes "C:\Data\". Null or empty input is
        /// returned as is.
        /// </summary>
        private string RemoveTrailingBackSlash(string path)
        {
            if (!String.IsNullOrEmpty(path) && path.EndsWith(@"\"))
                return path.Substring(0, path.Length - 1);
            return path;
        }

        public static string GetCreateRegistryKeyValue(string valueName)
        {
            return GetRegistryKeyValue(valueName, iCreateRegistryKey);
        }

        public static string GetRegistryKeyValueFromCurrentUser(string valueName, string key = null)
        {
            string value = "";
            RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(key ?? iCreateRegistryKey);
            if (registryKey != null)
            {
                // Concatenating onto "" turns the stored object into a string, so a missing value
                // gives "" rather than null, and a numeric 2 gives "2".
                value += registryKey.GetValue(valueName);
                registryKey.Close();
            }
            return value;
        }

        public static string GetRegistryKeyValue(string valueName, string key = null)
        {
            string value = "";
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key ?? iCreateRegistryKey);
            if (registryKey != null)
            {
                // Same conversion as the current-user reader: a missing key or value yields "".
                value += registryKey.GetValue(valueName);
                registryKey.Close();
            }
            return value;
        }

        public static void SetCreateRegistryKeyValue(string valueName, string value, string key = null)
        {
            // Opens the key for writing; if the key does not exist, nothing is written and no key
            // is created.
            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key ?? iCreateRegistryKey, true);
            if (registryKey != null)
            {
                registryKey.SetValue(valueName, value);
                registryKey.Close();
            }
        }

        public string ExpandPath(string path)
        {
            // All three folder properties are evaluated on every call, so each one reads the
            // registry and may create its directory. Once one prefix has been replaced, the path
            // starts with a real folder, so the later placeholders no longer match. For example,
            // "[USERDATAFOLDER]\a.dot" becomes "<AppData>\...\iCreate\a.dot".
            var expandedPath = ReplacePrefix(path, MachineDataFolderPlaceHolder, MachineDataFolder);
            expandedPath = ReplacePrefix(expandedPath, UserDataFolderPlaceHolder, UserDataFolder);
            expandedPath = ReplacePrefix(expandedPath, TemplateFolderPlaceHolder, TemplatesFolder);
            return Environment.ExpandEnvironmentVariables(expandedPath);
        }

        public static string ReplacePrefix(string input, string prefix, string value)
        {
            // A null input throws. If the input does not start with the prefix, it is returned
            // unchanged.
            return input.StartsWith(prefix) ? value + input.Substring(prefix.Length) : input;
        }

        private static void CreateDirectory(string dir)
        {
            // Any exception is swallowed, so the caller still returns the path even when the
            // directory could not be made.
            try
            {
                // When creating as an administrative user, the directory is created as readonly for users.
                // To work around this issue, we pass a security mask to this method, where 
                // the initial access rights are modified according to our privileges.
                // In this case, the Files security descriptor (DACL) will contain a Write ACE.
                DirectorySecurity security = new DirectorySecurity();
                security.AddAccessRule(AccessRule);
                Directory.CreateDirectory(dir, security);
            }
            catch { }
        }

        #region IDataConfiguration Members

        public string TemplatesFolder
        {
            get
            {
                string Foldder = null;
                try
                {
                    // A registry failure leaves the value null. A missing value gives "", which
                    // the whitespace check below also skips. Unlike the other folders, no
                    // environment variables are expanded here.
                    Foldder = RemoveTrailingBackSlash(GetRegistryKeyValue("iTemplatesFolder"));
                }
                catch { }
                if (!String.IsNullOrWhiteSpace(Foldder) && !Directory.Exists(Foldder)) CreateDirectory(Foldder);
                return Foldder;
            }
        }

        public string UserDataFolder
        {
            get { return GetUserDataFolder(); }
        }

        private string GetUserDataFolder()
        {
            // Built from the roaming application data folder, then two nested subfolders are
            // created with default security rather than AccessRule. Exceptions from creation
            // propagate to the caller.
            string folder = String.Format("{0}{1}", RemoveTrailingBackSlash(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)), @"\Northbeam Solutions");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string appFolder = Path.Combine(folder, "iCreate");
            if (!Directory.Exists(appFolder))
            {
                Directory.CreateDirectory(appFolder);
            }
            return appFolder;
        }

        public string MachineDataFolder
        {
            get
            {
                string MachineDataFolder = GetRegistryKeyValue("MachineDataFolder");
                // Expands environment variables before stripping the backslash. An unset value
                // stays "" and no directory is created.
                MachineDataFolder = RemoveTrailingBackSlash(Environment.ExpandEnvironmentVariables(MachineDataFolder));
                if (!String.IsNullOrEmpty(MachineDataFolder) && !Directory.Exists(MachineDataFolder)) CreateDirectory(MachineDataFolder);
                return MachineDataFolder;
            }
        }

        public string InstallationFolder
        {
            get
            {
                string InstallationPath = GetRegistryKeyValue("InstallationPath");
                InstallationPath = RemoveTrailingBackSlash(Environment.ExpandEnvironmentVariables(InstallationPath));
                // Same steps as MachineDataFolder, applied to the installation path value.
                if (!String.IsNullOrEmpty(InstallationPath) && !Directory.Exists(InstallationPath)) CreateDirectory(InstallationPath);
                return InstallationPath;
            }
        }

        public bool DEBUG
        {
            get
            {
                // Only the exact string "1" counts as true. A stored number 1 converts to "1",
                // while "true" or "01" give false.
                return "1".Equals(GetRegistryKeyValue("DEBUG"));
            }
        }

        /// <summary>
        /// Explicit implementation, so this flag can only be reached through an IDataConfiguration
        /// reference.
        /// </summary>
        bool IDataConfiguration.TalraLioEnabled
        {
            get
            {
                return "1".Equals(GetRegistryKeyValue("TalraLioEnabled"));
            }
        }

        public bool IsSQLInstallation
        {
            get
            {
                return "1".Equals(GetRegistryKeyValue("UseSQL"));
            }
        }

        public bool IsNetworkOnlyMode
        {
            get
            {
                return "1".Equals(GetRegistryKeyValue("NetworkOnlyMode"));
            }
        }

        /// <summary>
        /// A static member outside the interface. A missing or non-numeric value gives 0, and
        /// negative numbers pass through unchanged.
        /// </summary>
        public static int LoggingLevel
        {
            get
            {
                string registryKeyValue = GetCreateRegistryKeyValue("LoggingLevel");
                var outRes = 0;
                if (Int32.TryParse(registryKeyValue, out outRes))
                {
                    return outRes;
                }
                else
                    return 0;
            }
        }
        #endregion
    }
}
