/*
 * Holds an account's logon state, such as failed-logon count and lockout time, with a limit of
 * three.
 */
using System;

namespace TalraLio.NetCommon
{
    public class AccountValidationInfo
    {
        public bool ForcePasswordChange { get; set; }
        public int InvalidLogons { get; set; }
        public DateTime? LockoutTime { get; set; }
        public DateTime PasswordModifiedDate { get; set; }

        public const int InvalidLogonLimit = 3;
    }
}
