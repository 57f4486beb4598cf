/*
 * Wraps a failed AuthenticationResult in an exception whose message is a localized resource string
 * chosen from that result. Callers get readable text in Message and can still branch on the exact
 * result code.
 */
using System;

using TalraLio.Core.Properties;

namespace TalraLio.Core.Authentication
{
	public class AuthenticationException : Exception
	{
		/// <summary>
		/// Kept because several results share one message text, so the message alone cannot tell
		/// them apart.
		/// </summary>
		public AuthenticationResult Result { get; }

		public AuthenticationException(AuthenticationResult result) : base(GetError(result))
		{
			Result = result;
		}

		public AuthenticationException(AuthenticationResult result, Exception innerException) : base(GetError(result), innerException)
		{
			Result = result;
		}

		/// <summary>
		/// Several results share one message: both lockout variants give the locked text,
		/// ChangePassword and PasswordExpired both ask for a password change, and the
		/// certificate-related and server-security pairs each share one text.
		/// </summary>
		private static string GetError(AuthenticationResult result)
		{
			switch (result)
			{
				case AuthenticationResult.Rejected:
					return Resources.Authentication_Login_Failed;
				case AuthenticationResult.AccountLocked:
				case AuthenticationResult.AccountLockedOffline:
					return Resources.Authentication_Account_Locked;
				case AuthenticationResult.ChangePassword:
				case AuthenticationResult.PasswordExpired:
					return Resources.Authentication_Change_Password;
				case AuthenticationResult.Offline:
					return Resources.Authentication_Offline;
				case AuthenticationResult.SiteIdCouldNotBeRetrieved:
					return Resources.Authentication_No_SiteId;
				case AuthenticationResult.ClientSecurityError:
				case AuthenticationResult.RemoteServerUntrusted:
					return Resources.Authentication_CertificateIssue;
				case AuthenticationResult.ServerSecurityError:
				case AuthenticationResult.InvalidSecurityToken:
					return Resources.Authentication_ServerSecurityIssue;
				case AuthenticationResult.AccountDisabled:
					return Resources.Authentication_Account_Disabled;
				case AuthenticationResult.ApplicationNotLicensed:
					return Resources.Authentication_NotLicensed;
				case AuthenticationResult.InvalidADAccount:
					return Resources.Authentication_Login_AD_Account_Invalid;
				case AuthenticationResult.ApplicationVersionNotSupported:
					return Resources.Authentication_VersionNotSupported;

				case AuthenticationResult.DatabaseInUse:
					return Resources.Authentication_DatabaseInUse;

				// Any value not listed above falls back to the general error message.
				default:
					return Resources.Authentication_GeneralError;
			}
		}
	}
}
