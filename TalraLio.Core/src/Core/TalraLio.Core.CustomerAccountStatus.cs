/*
 * Because Active is 0, HasFlag(Active) is always true; test it by equality.
 */
using System;

namespace TalraLio.Core
{
    [Flags]
    public enum CustomerAccountStatus
    {
        Active = 0,
        Cancelled = 1,
        Suspended = 2,
        TrialExpired = 4,
        TrialInProgress = 8
    }
}
