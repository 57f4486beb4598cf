// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.EventBase.
using System.Threading;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// Base of the events an event aggregator hands out.
    /// </summary>
    public abstract class EventBase
    {
        /// <summary>
        /// The UI thread's context, where ThreadOption.UIThread subscribers are called; without one
        /// they are called on the publisher's thread.
        /// </summary>
        public SynchronizationContext SynchronizationContext { get; set; }
    }
}
