// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.PubSubEvent<TPayload>.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// An event with a payload: Publish calls every subscriber, in the order they subscribed, on the
    /// thread each asked for. Subscribers are held until the event is gone.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<KeyValuePair<Action<TPayload>, ThreadOption>> _subscribers =
            new List<KeyValuePair<Action<TPayload>, ThreadOption>>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            lock (_subscribers)
            {
                _subscribers.Add(new KeyValuePair<Action<TPayload>, ThreadOption>(action, threadOption));
            }

            return new SubscriptionToken();
        }

        public void Publish(TPayload payload)
        {
            KeyValuePair<Action<TPayload>, ThreadOption>[] subscribers;
            lock (_subscribers)
            {
                subscribers = _subscribers.ToArray();
            }

            foreach (var subscriber in subscribers)
            {
                var action = subscriber.Key;
                switch (subscriber.Value)
                {
                    case ThreadOption.UIThread when SynchronizationContext != null:
                        SynchronizationContext.Post(_ => action(payload), null);
                        break;
                    default:
                        action(payload);
                        break;
                }
            }
        }
    }
}
