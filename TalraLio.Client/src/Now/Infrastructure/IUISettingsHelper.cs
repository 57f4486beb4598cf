using System;

namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// Keeps the position and size of the client's windows (ids from PelriRo.WindowPositioning); handed in
    /// by the client application.
    /// </summary>
    public interface IUISettingsHelper
    {
        void RegisterDefaultSettings(Guid windowId, UISettingDefaultBehaviour defaults);

        /// <summary>
        /// The window's kept settings; null when there are none.
        /// </summary>
        UISettings GetUISettingsForWindow(Guid windowId);
    }
}
