using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Asks the shell to pin a side panel open or to let it hide.
    /// </summary>
    public class TogglePanelEvent : PubSubEvent<TogglePanelEventArgs>
    {
    }
}
