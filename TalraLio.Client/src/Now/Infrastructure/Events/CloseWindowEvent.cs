using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published when a window of the client closed.
    /// </summary>
    public class CloseWindowEvent : PubSubEvent<CloseWindowEventArgs>
    {
    }
}
