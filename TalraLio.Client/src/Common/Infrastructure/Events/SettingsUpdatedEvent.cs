using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Published when the user's settings were saved.
    /// </summary>
    public class SettingsUpdatedEvent : PubSubEvent<object>
    {
    }
}
