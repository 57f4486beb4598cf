/*
 * Finds a user account by name. GetUserPrincipal tries the domain first, by SAM account name and
 * then by user principal name. It falls back to a SAM-name lookup on the local machine and returns
 * null when nothing matches.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Security.Principal;

namespace TalraLio.WcfServices.Common
{
    public class UserPrincipalWrapper : IUserPrincipalWrapper
    {
        public UserPrincipal GetUserPrincipal(string username)
        {
            UserPrincipal principal = null;
            PrincipalContext domainContext = null;
            PrincipalContext machineContext = null;
            try
            {
                domainContext = new PrincipalContext(ContextType.Domain);
            }
            catch (Exception)
            {
                // Attempted to get domain context but resulted in an exception assume no domain available.
            }
            machineContext = new PrincipalContext(ContextType.Machine);
            if (domainContext != null)
                principal = UserPrincipal.FindByIdentity(domainContext, IdentityType.SamAccountName, username) ??
                            UserPrincipal.FindByIdentity(domainContext, IdentityType.UserPrincipalName, username);
            if (principal == null)
            {
                // Reached when there is no domain or the domain search found nothing, so a local
                // account is used only in those cases.
                principal = UserPrincipal.FindByIdentity(machineContext, IdentityType.SamAccountName, username);
            }
            return principal;
        }

        public string GetUserSid(string userAccountName)
        {
            // A name that matches no account makes GetUserPrincipal return null, so this line then
            // throws NullReferenceException.
            return GetUserPrincipal(userAccountName).Sid.ToString();
        }
    }
}
