using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Published to hide or show the side panels of the task window.
    /// </summary>
    public class HidePanelEvent : PubSubEvent<HidePanelEventArgs>
    {
    }
}
