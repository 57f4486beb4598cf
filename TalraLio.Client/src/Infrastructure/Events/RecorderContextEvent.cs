using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Asks the Recorder to switch to another context (layout).
    /// </summary>
    public class RecorderContextEvent : PubSubEvent<RecorderContextEventArgs>
    {
    }
}
