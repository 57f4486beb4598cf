namespace TalraLio.Client.Models
{
    /// <summary>
    /// How the task window shows a task; no caller names a value.
    /// </summary>
    public enum TaskViewMode
    {
    }
}
