using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Published to open a task.
    /// </summary>
    public class OpenTaskEvent : PubSubEvent<OpenTaskEventArgs>
    {
    }
}
