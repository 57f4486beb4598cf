using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Published by the settings window when it opens, so that each page shows the stored values.
    /// </summary>
    public class RefreshSettingsEvent : PubSubEvent<object>
    {
    }
}
