using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published when the user chooses another workflow for a task.
    /// </summary>
    public class WorkflowChangedEvent : PubSubEvent<WorkflowChangedEventArgs>
    {
    }
}
