/*
 * Carries a hide-or-show request and the panel sides it covers.
 */
namespace TalraLio.Client.Infrastructure.Events
{
    public class HidePanelEventArgs
    {
        public bool Hide { get; set; }

        public PanelSidesFlags PanelsToHide { get; set; }
    }
}
