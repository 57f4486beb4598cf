/*
 * Server attribute keys; the housekeeping key's stored string is TidyDatabaseEnabled, not its
 * name.
 */
namespace TalraLio.NetCommon
{
    public static class ServerAttributes
    {
        public const string HousekeepingEnabledOnServer = "TidyDatabaseEnabled";
    }
}
