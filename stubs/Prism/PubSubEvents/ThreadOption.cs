// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.ThreadOption.
namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// The thread a subscriber is called on.
    /// </summary>
    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }
}
