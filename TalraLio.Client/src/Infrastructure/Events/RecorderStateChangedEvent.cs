using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// The recorder started or stopped playing or recording.
    /// </summary>
    public class RecorderStateChangedEvent : PubSubEvent<RecorderStateChangedEventArgs>
    {
    }
}
