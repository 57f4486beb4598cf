/*
 * Outcomes of an authentication attempt, numbered from 0, so Authenticated is 0 and an unassigned
 * result reads as Authenticated.
 */
namespace TalraLio.Core
{
    public enum AuthenticateResult
    {
        Authenticated,
        Rejected,
        AccountLocked,
        InvalidGroupMembership,
        InternalError,
        Offline,
        AdConfigurationOnly,
        AccountSuspended,
        AccountCancelled,
        TrialExpired,
        ForcePasswordChange,
        AccountInactive,
        PasswordExpired,
        AccountDisabled
    }
}
