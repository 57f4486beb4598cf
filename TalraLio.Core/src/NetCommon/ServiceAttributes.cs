namespace TalraLio.NetCommon
{
    public static class ServiceAttributes
    {
        /// <summary>
        /// Key names for service settings; the string values are the stored names.
        /// </summary>
        public const string SaasySecurityKey = "SaasySecurityKey";

        /// <summary>
        /// The key text differs from the constant name; the stored name is the one shown here.
        /// </summary>
        public const string HousekeepingDaysToKeepTaskAfterDeletion = "TidyDatabaseDaysBeforeErasingDeletedEntries";
        public const string EmailFallbackPriorityId = "EmailFallbackPriorityId";

        // Cannot have a default below this value as scheduled staged removal job uses this default in a subquery
        // and will fail if no rows are found unless a default of NULL is returned.
        public const int HousekeepingDefaultArchivingFallback = 31;

        public static class Timecapture
        {
            /// <summary>
            /// Timecapture keys carry the TC_ prefix in storage.
            /// </summary>
            public const string AuditActivityStartDate = "TC_AuditActivityStartDate";
            public const string AuditActivityFirstId = "TC_AuditActivityFirstId";
        }

    }
}
