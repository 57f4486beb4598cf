using System;

namespace TalraLio.Client.Common.Infrastructure.Commands
{
    /// <summary>
    /// Passed to each settings page when the user saves the settings window.
    /// </summary>
    public class SaveSettingsEventArgs : EventArgs
    {
        /// <summary>
        /// Set by a page that could not save, to keep the settings window open.
        /// </summary>
        public bool StopWindowClosure { get; set; }
    }
}
