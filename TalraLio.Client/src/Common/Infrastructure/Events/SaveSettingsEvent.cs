using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.Common.Infrastructure.Commands;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Published by the settings window when the user saves it.
    /// </summary>
    public class SaveSettingsEvent : PubSubEvent<SaveSettingsEventArgs>
    {
    }
}
