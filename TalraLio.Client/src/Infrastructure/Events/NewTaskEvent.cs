using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Published to start creating a task.
    /// </summary>
    public class NewTaskEvent : PubSubEvent<NewTaskEventArgs>
    {
    }
}
