using System.Windows.Input;

namespace TalraLio.Module.TaskCreation.Interfaces
{
    /// <summary>
    /// Now toolbar interface.
    /// </summary>
    public interface INowToolbarViewModel
    {
        /// <summary>
        /// Gets the command to create a task.
        /// </summary>
        /// <value>The command to create a task.</value>
        ICommand CreateNowTaskCommand { get; }

        /// <summary>
        /// Gets a value indicating whether can create now task;
        /// </summary>
        /// <value><c>true</c> if can create now task; otherwise, <c>false</c>.</value>
        bool CanCreateNowTask { get; }
    }
}
