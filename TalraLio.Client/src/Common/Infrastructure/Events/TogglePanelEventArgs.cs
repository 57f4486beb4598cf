namespace TalraLio.Client.Common.Infrastructure.Events
{
    public class TogglePanelEventArgs
    {
        /// <summary>
        /// The panel's view id (IAutoHidePanelAware.ViewId).
        /// </summary>
        public string PanelId { get; set; }

        public bool PinOpen { get; set; }
    }
}
