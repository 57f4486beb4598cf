using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Published when the user has signed in.
    /// </summary>
    public class LoggedInEvent : PubSubEvent<LoggedInEventArgs>
    {
    }
}
