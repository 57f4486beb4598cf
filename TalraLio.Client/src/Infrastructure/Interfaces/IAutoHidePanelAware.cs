using System.Windows.Input;
using TalraLio.Client.Models;

namespace TalraLio.Client.Infrastructure.Interfaces
{
    /// <summary>
    /// A view the shell shows as a side panel that hides itself, with a caption and an image.
    /// </summary>
    public interface IAutoHidePanelAware
    {
        string ViewId { get; }

        string Caption { get; }

        /// <summary>
        /// A pack URI.
        /// </summary>
        string CaptionImage { get; }

        bool AutoHidden { get; }

        /// <summary>
        /// Null when the panel cannot be closed.
        /// </summary>
        ICommand CloseCommand { get; }

        bool ShouldShowPanelForTask(ITaskViewModel taskViewModel);
    }
}
