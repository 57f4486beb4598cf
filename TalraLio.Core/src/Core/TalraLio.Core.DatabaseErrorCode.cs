/*
 * Fixed numeric error codes; match them exactly and never renumber them.
 */
namespace TalraLio.Core
{
    public enum DatabaseErrorCode
    {
        TaskLocked = 1241580561,
        WorkflowsUnavailable = 1241580568
    }
}
