using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Published when the client switches features off (or back on).
    /// </summary>
    public class DisableClientFeatureEvent : PubSubEvent<DisableClientFeatureEventArgs>
    {
    }
}
