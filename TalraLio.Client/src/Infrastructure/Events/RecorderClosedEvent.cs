using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// The Recorder window was closed.
    /// </summary>
    public class RecorderClosedEvent : PubSubEvent<RecorderClosedEventArgs>
    {
    }
}
