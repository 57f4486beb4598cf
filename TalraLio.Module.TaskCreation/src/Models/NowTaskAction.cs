/*
 * Selects how a task window starts: creating, opening, or opening for triage.
 */
namespace TalraLio.Module.TaskCreation.Models
{
    public enum NowTaskAction
    {
        Create,
        Open,
        OpenTriage
    }
}
