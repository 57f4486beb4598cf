using System;

namespace TalraLio.NetCommon
{
    public class AuditRequestIds
    {
        public AuditRequestIds()
        {
        }

        #region AuthorisationFailure
        public static class AuthorisationFailure
        {
            public static readonly Int32 TaskNotAccessible = -903872009;
            public static readonly Int32 TaskNotViewable = -903872007;
            public static readonly Int32 FileNotAccessible = -903872006;
            public static readonly Int32 FileNotViewable = -903872005;

            public static readonly Int32 UserNotAccessible = -903872004;
        }
        #endregion

        #region AuthenticationFailure
        public static class AuthenticationFailure
        {
            public static readonly Int32 PasswordExpired = -903871957;
        }
        #endregion

        #region AdminPortal
        public static class AdminPortal
        {
            public static readonly Int32 CompanyAdded = 1249904193;
            public static readonly Int32 UserAdded = 1249904195;
        }
        #endregion

        #region SystemAdmin
        public static class SystemAdmin
        {
            public static readonly Int32 CompanyUpdated = 1249904196;

            public static readonly Int32 UserUpdated = 1241514393;
            public static readonly Int32 UserDeleted = 1241514392;

            public static readonly Int32 GroupUpdated = 1241514391;
            public static readonly Int32 GroupDeleted = 1241514390;

            public static readonly Int32 DeptUpdated = 1241514420;
            public static readonly Int32 DeptDeleted = 1241514419;

            public static readonly Int32 JobScheduled = 1241514395;

            public static readonly Int32 PropertyUpdated = 1241514433;
        }
        #endregion

        #region AnonymiseData
        public static class AnonymiseData
        {
            public static readonly Int32 AnonymisedClients = 1073741981;
            public static readonly Int32 AnonymisedUsers = 1073741982;
        }
        #endregion AnonymiseData
    }

}
