// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.SubscriptionToken.
using System;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// Identifies one subscription to an event; disposing it unsubscribes.
    /// </summary>
    public class SubscriptionToken : IDisposable
    {
        private Action<SubscriptionToken> _unsubscribe;

        public SubscriptionToken(Action<SubscriptionToken> unsubscribe)
        {
            _unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            _unsubscribe?.Invoke(this);
            _unsubscribe = null;
        }
    }
}
