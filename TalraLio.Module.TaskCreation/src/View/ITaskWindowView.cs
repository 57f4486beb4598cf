using System.Windows;

namespace TalraLio.Module.TaskCreation.View
{
    /// <summary>
    /// Interface used for task window view
    /// </summary>
    public interface ITaskWindowView
    {
        /// <summary>
        /// Method to show the task window view
        /// </summary>
        void Show();

        /// <summary>
        /// Method to activate the task window view
        /// </summary>
        bool Activate();

        /// <summary>
        /// Method to close the task window
        /// </summary>
        void Close();

        /// <summary>
        /// Gets or sets the width of the window
        /// </summary>
        double Width { get; set; }

        /// <summary>
        /// Gets or sets the height of the window
        /// </summary>
        double Height { get; set; }

        /// <summary>
        /// Method to get the maximum height of the window
        /// </summary> 
        double GetMaxHeight();

        /// <summary>
        /// Represents whether the window is loaded.
        /// </summary>
        bool IsLoaded { get; }

        /// <summary>
        /// Gets or sets the Visibility of the window.
        /// </summary>
        Visibility Visibility { get; set; }

        /// <summary>
        /// Gets or sets the window state of the window.
        /// </summary>
        /// <value>The state of the window.</value>
        WindowState WindowState { get; set; }
    }
}
