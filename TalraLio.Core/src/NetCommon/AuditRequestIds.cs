/*
 * Groups the integer identifiers recorded for audit requests into nested static classes by area:
 * authorisation failures, authentication failures, admin-portal additions, system-admin changes
 * and anonymisation of historic data. Each identifier is copied from a matching HRESULT field when
 * its nested class is first initialised. Callers therefore compare against these names rather than
 * reaching into HRESULT directly.
 */
using System;

namespace TalraLio.NetCommon
{
    public class AuditRequestIds
    {
        /// <summary>
        /// The outer class holds no state, and every identifier lives in a nested static class, so
        /// an instance gives access to nothing extra.
        /// </summary>
        public AuditRequestIds()
        {
        }

        #region AuthorisationFailure
        /// <summary>
        /// These are static readonly rather than const, so they cannot appear in switch case labels
        /// or attribute arguments. Compare them with ordinary equality tests instead.
        /// </summary>
        public static class AuthorisationFailure
        {
            public static readonly Int32 TaskNotAccessible = HRESULT.E_AUTH_TASK_NOT_ACCESSIBLE;
            public static readonly Int32 TaskNotViewable = HRESULT.E_AUTH_TASK_NOT_VIEWABLE;
            public static readonly Int32 FileNotAccessible = HRESULT.E_AUTH_FILE_NOT_ACCESSIBLE;
            public static readonly Int32 FileNotViewable = HRESULT.E_AUTH_FILE_NOT_VIEWABLE;

            public static readonly Int32 UserNotAccessible = HRESULT.E_AUTH_USER_NOT_ACCESSIBLE;
        }
        #endregion

        #region AuthenticationFailure
        /// <summary>
        /// Holds a single id for an expired password, kept apart from the authorisation failures
        /// above.
        /// </summary>
        public static class AuthenticationFailure
        {
            public static readonly Int32 PasswordExpired = HRESULT.E_AUTHENTICATION_PASSWORD_EXPIRED;
        }
        #endregion

        #region AdminPortal
        public static class AdminPortal
        {
            public static readonly Int32 CompanyAdded = HRESULT.I_ADMIN_PORTAL_COMPANY_ADDED;
            public static readonly Int32 UserAdded = HRESULT.I_ADMIN_PORTAL_USER_ADDED;
        }
        #endregion

        #region SystemAdmin
        public static class SystemAdmin
        {
            /// <summary>
            /// CompanyUpdated takes its value from an HRESULT name without the SYSTEM_ADMIN part
            /// that the other members in this class use.
            /// </summary>
            public static readonly Int32 CompanyUpdated = HRESULT.I_COMPANY_UPDATED;

            public static readonly Int32 UserUpdated = HRESULT.I_SYSTEM_ADMIN_UPDATE_USER;
            public static readonly Int32 UserDeleted = HRESULT.I_SYSTEM_ADMIN_DELETE_USER;

            public static readonly Int32 GroupUpdated = HRESULT.I_SYSTEM_ADMIN_UPDATE_GROUP;
            public static readonly Int32 GroupDeleted = HRESULT.I_SYSTEM_ADMIN_DELETE_GROUP;

            public static readonly Int32 DeptUpdated = HRESULT.I_SYSTEM_ADMIN_UPDATE_DEPT;
            public static readonly Int32 DeptDeleted = HRESULT.I_SYSTEM_ADMIN_DELETE_DEPT;

            public static readonly Int32 JobScheduled = HRESULT.I_SYSTEM_ADMIN_SCHEDULE_JOB;

            public static readonly Int32 PropertyUpdated = HRESULT.I_SYSTEM_ADMIN_UPDATE_PROPERTY;
        }
        #endregion

        #region AnonymiseData
        public static class AnonymiseData
        {
            public static readonly Int32 AnonymisedClients = HRESULT.I_ANONYMISE_HISTORIC_CLIENT_DATA;
            public static readonly Int32 AnonymisedUsers = HRESULT.I_ANONYMISE_HISTORIC_USERS_DATA;
        }
        #endregion AnonymiseData
    }

}
