// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.IEventAggregator.
namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// Hands out one event object per event type, shared by all publishers and subscribers.
    /// </summary>
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }
}
