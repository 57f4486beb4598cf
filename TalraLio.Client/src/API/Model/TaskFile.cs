namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A file attached to a task, with what is pending for it.
    /// </summary>
    public class TaskFile
    {
        public TaskFileAction Action { get; set; }
    }
}
