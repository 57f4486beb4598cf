/*
 * Checks whether a Windows identity is in the Domain Admins group of its own account domain, by
 * building that group's well-known SID from the user's domain SID and asking a WindowsPrincipal
 * for role membership.
 */
using System.Security.Principal;

namespace TalraLio.Core.ActiveDirectory
{
    public class AdUtilities
    {
        #region PublicMethods

        public static bool UserIsADomainAdmin(WindowsIdentity userId)
        {
            bool userIsAdmin = false;

            // Check that the user is in Domain Admins
            WindowsPrincipal currentUser = new WindowsPrincipal(userId);
            SecurityIdentifier domainAdminSid = new SecurityIdentifier(WellKnownSidType.AccountDomainAdminsSid, userId.User.AccountDomainSid);
            userIsAdmin = currentUser.IsInRole(domainAdminSid);
            return userIsAdmin;
        }

        #endregion

    }
}
