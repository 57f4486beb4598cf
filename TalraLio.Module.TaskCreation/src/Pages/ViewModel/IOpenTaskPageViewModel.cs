using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{
    /// <summary>
    /// Interface for the page shown when opening a task
    /// </summary>
    public interface IOpenTaskPageViewModel : IPageViewModel
    {
        IFormPageViewModel FormViewModel { get; }

        /// <summary>
        /// The task details section is embedded in the page shown when opening a task.
        /// </summary>
        ISectionViewModel TaskDetailsView { get; }
    }
}
