// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.PubSubEvent<TPayload>.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// An event with a payload: Publish calls every subscriber whose filter accepts the payload, in
    /// the order they subscribed, on the thread each asked for. Subscribers are held until they
    /// unsubscribe or the event is gone.
    /// </summary>
    public class PubSubEvent<TPayload> : EventBase
    {
        private readonly List<Subscription> _subscribers = new List<Subscription>();

        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return Subscribe(action, threadOption, false, null);
        }

        /// <summary>
        /// A subscriber whose filter returns false for a payload is not called for it. Subscribers
        /// are held strongly whatever keepSubscriberReferenceAlive says.
        /// </summary>
        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption,
            bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            if (action == null)
            {
                throw new ArgumentNullException(nameof(action));
            }

            var token = new SubscriptionToken(Unsubscribe);
            lock (_subscribers)
            {
                _subscribers.Add(new Subscription(token, action, threadOption, filter ?? (_ => true)));
            }

            return token;
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscribers)
            {
                _subscribers.RemoveAll(subscription => subscription.Token == token);
            }
        }

        public void Publish(TPayload payload)
        {
            Subscription[] subscribers;
            lock (_subscribers)
            {
                subscribers = _subscribers.ToArray();
            }

            foreach (var subscriber in subscribers.Where(subscriber => subscriber.Filter(payload)))
            {
                var action = subscriber.Action;
                switch (subscriber.ThreadOption)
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

        private class Subscription
        {
            public Subscription(SubscriptionToken token, Action<TPayload> action, ThreadOption threadOption,
                Predicate<TPayload> filter)
            {
                Token = token;
                Action = action;
                ThreadOption = threadOption;
                Filter = filter;
            }

            public SubscriptionToken Token { get; }

            public Action<TPayload> Action { get; }

            public ThreadOption ThreadOption { get; }

            public Predicate<TPayload> Filter { get; }
        }
    }
}
