namespace TalraLio.Client.Common.Infrastructure.Interfaces
{
    /// <summary>
    /// A page of the settings window.
    /// </summary>
    public interface ISettingsContentViewModel
    {
        /// <summary>
        /// True while the page holds changes that are not saved.
        /// </summary>
        bool Modified { get; }
    }
}
