/*
 * Status of a job action: pending, in progress, succeeded or failed, numbered 0 to 3.
 */
namespace TalraLio.Core.ActiveDirectory
{
    public enum JobActionStatus
    {
        Pending = 0,
        InProgress = 1,
        Succeeded = 2,
        Failed = 3
    }
}
