using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// The recorder's play or record position moved.
    /// </summary>
    public class RecorderPositionChangedEvent : PubSubEvent<RecorderPositionChangedEventArgs>
    {
    }
}
