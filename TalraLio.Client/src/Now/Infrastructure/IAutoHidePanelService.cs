using TalraLio.Client.Infrastructure.Events;

namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// The side panels of a window that hide themselves.
    /// </summary>
    public interface IAutoHidePanelService
    {
        void PinPanel(string panelId);

        void UnpinPanel(string panelId);

        void UnpinAllPanels();

        void HideAllPanels(PanelSidesFlags sides);

        void ShowAllPanels(PanelSidesFlags sides);
    }
}
