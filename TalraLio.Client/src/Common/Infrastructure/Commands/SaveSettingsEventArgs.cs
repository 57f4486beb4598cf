using System;

namespace TalraLio.Client.Common.Infrastructure.Commands
{
    /// <summary>
    /// Passed to each settings page when the user saves the settings window.
    /// </summary>
    public class SaveSettingsEventArgs : EventArgs
    {
    }
}
