// Stands in for Prism 5's Microsoft.Practices.Prism.PubSubEvents.SubscriptionToken.
namespace Microsoft.Practices.Prism.PubSubEvents
{
    /// <summary>
    /// Identifies one subscription to an event.
    /// </summary>
    public class SubscriptionToken
    {
    }
}
