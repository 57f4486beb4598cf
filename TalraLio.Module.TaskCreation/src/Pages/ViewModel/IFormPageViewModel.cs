using TalraLio.Client.Forms.Interfaces;
using System.Collections.ObjectModel;

namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{
    /// <summary>
    /// Interface for the form page of the task window
    /// </summary>
    public interface IFormPageViewModel : IPageViewModel
    {
        ObservableCollection<ISectionViewModel> SectionViewModels { get; set; }

        bool LoadFailure { get; set; }

        /// <summary>
        /// Set when the form version cannot be shown; ShowForm depends on these flags.
        /// </summary>
        bool IsVersionInCompatible { get; set; }

        bool IsLoading { get; set; }

        bool ShowForm { get; }

        bool IsConnected { get; set; }
    }
}
