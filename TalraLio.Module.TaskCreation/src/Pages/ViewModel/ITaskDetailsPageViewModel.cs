using TalraLio.Client.API.Model;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{
    /// <summary>
    /// Interface for the task details page
    /// </summary>
    public interface ITaskDetailsPageViewModel : IPageViewModel, ISectionViewModel
    {
        /// <summary>
        /// Collects the values entered on this page for task creation.
        /// </summary>
        ITaskParameters GetTaskParameters();
    }
}
