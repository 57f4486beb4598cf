/*
 * Declares lookups of a user's SID string and UserPrincipal by name.
 */
using System.DirectoryServices.AccountManagement;

namespace TalraLio.WcfServices.Common
{
	public interface IUserPrincipalWrapper
	{
		string GetUserSid(string userAccountName);
		UserPrincipal GetUserPrincipal(string username);
	}
}
