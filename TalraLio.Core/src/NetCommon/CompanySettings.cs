/*
 * String keys for company settings; each constant's value is the same as its name.
 */
namespace TalraLio.NetCommon
{
    public static class CompanySettings
    {
        public const string ArchivingDurationInDays = "ArchivingDurationInDays";
        public const string ClientCode = "ClientCode";
        public const string DepartmentId = "DepartmentId";
    }
}
