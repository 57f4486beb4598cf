using System;
using Microsoft.Win32;
using TalraLio.Core;

namespace TalraLio.WcfServices.Common
{
    /// <summary>
    /// Grants and checks Net.Tcp port-sharing access for one account. Every public method first
    /// resolves the account and throws if it cannot be found.
    /// </summary>
    public static class PortSharingManager
    {
        private const int VistaMajorVersionNumber = 6;
        private const string PortSharingRegistryKeyName = @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\NetTcpPortSharing";
        private const string PortSharingRegistryValueName = "ImagePath";

        /// <summary>
        /// User will be granted full access to the NetTcp PortSharing service 
        /// </summary>
        /// <param name="userCredentials">A valid username.</param>
        /// <exception cref="Exception">Thrown if the userCredentials do not map to an existing user</exception>
        /// <exception cref="Exception">Thrown if Net.Tcp PortSharing is not installed</exception>
        /// <exception cref="Exception">Thrown if the config file is not found at the location specifed by Net.Tcp PortSharing</exception>
        /// <exception cref="Exception">Thrown if PortSharing group is not configured</exception>
        public static void GiveUserPortSharingPermissions(string userCredentials)
        {
            var userPrincipal = GetUserPrincipal(userCredentials);

            // From major version 6 the account must also be in the local IIS_IUSRS group. Below
            // that, only the service config file is updated.
            if (Environment.OSVersion.Version.Major >= VistaMajorVersionNumber)
                AddUserToPortSharingGroup(userPrincipal);

            // This step runs on every OS version. GetConfigPath throws if the service is not
            // registered or its config file is missing.
            UpdatePortSharingConfigFile(userPrincipal);
        }

        /// <summary>
        /// Interogate the system to find out if the specified use has permissions to access the NetTcp PortSharing service 
        /// </summary>
        /// <param name="userCredentials">A valid username.</param>
        /// <returns>True if the user has access permissions, otherwise false</returns>
        /// <exception cref="Exception">Thrown if the userCredentials do not map to an existing user</exception>
        /// <exception cref="Exception">Thrown if Net.Tcp PortSharing is not installed</exception>
        /// <exception cref="Exception">Thrown if the config file is not found at the location specifed by Net.Tcp PortSharing</exception>
        /// <exception cref="Exception">Thrown if PortSharing group is not configured</exception>
        public static bool HasPortSharingPermissions(string userCredentials)
        {
            var userPrincipal = GetUserPrincipal(userCredentials);

            // Below major version 6 the group check is skipped and counts as passed. The config
            // file check below still applies.
            var hasPortSharingPermissions = Environment.OSVersion.Version.Major < VistaMajorVersionNumber || IsUserInPortSharingGroup(userPrincipal);

            // The config file is matched by SID string, not by account name.
            return hasPortSharingPermissions && PortSharingConfigEditor.VerifyUserIsInPortSharingServiceConfig(userPrincipal.Sid.ToString(), GetConfigPath());
        }

        private static System.DirectoryServices.AccountManagement.UserPrincipal GetUserPrincipal(string userCredentials)
        {
            var wrapper = new UserPrincipalWrapper();
            var userPrincipal = wrapper.GetUserPrincipal(userCredentials);
            if (userPrincipal == null)
                throw new Exception(string.Format("Unable to find user account for '{0}'", userCredentials));
            return userPrincipal;
        }

        private static void UpdatePortSharingConfigFile(System.DirectoryServices.AccountManagement.UserPrincipal userPrincipal)
        {
            PortSharingConfigEditor.UpdatePortSharingServiceConfig(userPrincipal.Sid.ToString(), GetConfigPath());
        }

        /// <summary>
        /// Adding the account is idempotent: Save runs only when the account is not already a
        /// member, so repeat calls do not write to the group.
        /// </summary>
        private static void AddUserToPortSharingGroup(System.DirectoryServices.AccountManagement.UserPrincipal userPrincipal)
        {
            var iIsIUserPrincipalGroup = System.DirectoryServices.AccountManagement.GroupPrincipal.FindByIdentity(
                new System.DirectoryServices.AccountManagement.PrincipalContext(System.DirectoryServices.AccountManagement.ContextType.Machine), "IIS_IUSRS");

            if (iIsIUserPrincipalGroup == null)
                throw new Exception("Unable to find required port sharing group");

            if (!iIsIUserPrincipalGroup.Members.Contains(userPrincipal))
            {
                iIsIUserPrincipalGroup.Members.Add(userPrincipal);
                iIsIUserPrincipalGroup.Save();
            }
        }

        private static bool IsUserInPortSharingGroup(System.DirectoryServices.AccountManagement.UserPrincipal userPrincipal)
        {
            var iIsIUserPrincipalGroup = System.DirectoryServices.AccountManagement.GroupPrincipal.FindByIdentity(
                new System.DirectoryServices.AccountManagement.PrincipalContext(System.DirectoryServices.AccountManagement.ContextType.Machine), "IIS_IUSRS");
            if (iIsIUserPrincipalGroup == null)
                throw new Exception("Unable to find required port sharing group");

            return iIsIUserPrincipalGroup.Members.Contains(userPrincipal);
        }

        private static string GetConfigPath()
        {
            // Registry.GetValue returns null when the key or value is absent. The "as string" also
            // turns a non-string value into null.
            var cfgPath = Registry.GetValue(PortSharingRegistryKeyName, PortSharingRegistryValueName, null) as string;

            if (string.IsNullOrEmpty(cfgPath))
                throw new Exception("Unable to find Net.tcp Port Sharing service");

            // ImagePath may be quoted. For example, "C:\x\SMSvcHost.exe" becomes
            // C:\x\SMSvcHost.exe.config, the service's own config file.
            cfgPath = cfgPath.Replace("\"", string.Empty) + ".config";

            if (!System.IO.File.Exists(cfgPath))
                throw new Exception(string.Format("Unable to find configuration file for Net.tcp Port Sharing service.{0}{1}", Environment.NewLine, cfgPath));

            return cfgPath;
        }
    }
}
