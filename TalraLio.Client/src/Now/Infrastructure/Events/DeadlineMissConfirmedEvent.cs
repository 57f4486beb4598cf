using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published when the user has given the reason a deadline was missed.
    /// </summary>
    public class DeadlineMissConfirmedEvent : PubSubEvent<object>
    {
    }
}
