namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The field that sets a task's priority and due date, as deadline management finds it.
    /// </summary>
    public interface IPriorityDeadlineField
    {
    }
}
