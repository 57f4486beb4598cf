// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.PubSubEvent<TPayload>.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// An event with a payload: Publish calls every subscriber whose filter accepts the payload, in
    /// the order they subscribed, on the thread each asked for. A subscriber is held until it
    /// unsubscribes, weakly unless it asks to be kept alive: one that was collected is dropped.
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
        /// A subscriber whose filter returns false for a payload is not called for it.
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
                _subscribers.Add(new Subscription(token, Reference(action, keepSubscriberReferenceAlive), threadOption,
                    Reference(filter ?? (_ => true), keepSubscriberReferenceAlive)));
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

        /// <summary>
        /// Removes the subscriptions of the delegate.
        /// </summary>
        public void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (_subscribers)
            {
                _subscribers.RemoveAll(subscription => Equals(subscription.Action(), subscriber));
            }
        }

        public void Publish(TPayload payload)
        {
            Subscription[] subscribers;
            lock (_subscribers)
            {
                subscribers = _subscribers.ToArray();
            }

            foreach (var subscriber in subscribers)
            {
                var action = subscriber.Action();
                var filter = subscriber.Filter();
                if (action == null || filter == null)
                {
                    Unsubscribe(subscriber.Token);
                    continue;
                }

                if (!filter(payload))
                {
                    continue;
                }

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

        /// <summary>
        /// The delegate, or for a weak reference the delegate while its target lives (null after).
        /// </summary>
        private static Func<T> Reference<T>(T handler, bool keepAlive) where T : Delegate
        {
            if (keepAlive || handler.Target == null)
            {
                return () => handler;
            }

            var target = new WeakReference(handler.Target);
            var method = handler.Method;
            return () => target.Target is object alive ? (T)Delegate.CreateDelegate(typeof(T), alive, method) : null;
        }

        private class Subscription
        {
            public Subscription(SubscriptionToken token, Func<Action<TPayload>> action, ThreadOption threadOption,
                Func<Predicate<TPayload>> filter)
            {
                Token = token;
                Action = action;
                ThreadOption = threadOption;
                Filter = filter;
            }

            public SubscriptionToken Token { get; }

            public Func<Action<TPayload>> Action { get; }

            public ThreadOption ThreadOption { get; }

            public Func<Predicate<TPayload>> Filter { get; }
        }
    }
}
