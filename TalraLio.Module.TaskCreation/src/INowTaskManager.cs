using TalraLio.Now.Infrastructure;

namespace TalraLio.Module.TaskCreation
{
    /// <summary>
    /// Opens and creates Now tasks in the task window, as the client's events ask; the host asks it
    /// whether the window is open.
    /// </summary>
    public interface INowTaskManager : INowStandardWindowStateService
    {
    }
}
