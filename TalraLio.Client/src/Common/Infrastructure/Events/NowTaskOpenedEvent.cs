using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Published when a request to open or create a Now task has been dealt with, whether a window opened
    /// or not.
    /// </summary>
    public class NowTaskOpenedEvent : PubSubEvent<NowTaskOpenedEventArgs>
    {
    }
}
