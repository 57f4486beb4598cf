using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published when the task window has loaded a task and its form.
    /// </summary>
    public class NowTaskLoadedEvent : PubSubEvent<NowTaskLoadedEventArgs>
    {
    }
}
