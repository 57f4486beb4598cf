/*
 * Reads the file access rules for a path, the group memberships for a user principal name, and the
 * principal name for an AD object GUID.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices.ActiveDirectory;
using System.Security.AccessControl;
using System.Security.Principal;

namespace TalraLio.Core.Wrappers
{
    public interface IAccessControlWrapper
    {
        List<FileAccessRule> GetAccessRulesForFile(string path);
        List<string> GetGroupMembershipForUser(string userPrincipalName);
        string GetPrincipalNameForUser(Guid adObjectGuid);
    }
}
