// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.SubscriptionToken.
using System;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// Identifies one subscription to an event.
    /// </summary>
    public class SubscriptionToken
    {
        public Guid Id { get; } = Guid.NewGuid();
    }
}
