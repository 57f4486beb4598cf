/*
 * Names of request sources, held as compile-time string constants.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public static class RequestSources
    {
        public const string TalraLioHub = "TalraLioHub";
        public const string IManage = "iManage";
        public const string TalraLioCreate = "TalraLioCreate";
    }
}
