using TalraLio.Client.API.Model;
using TalraLio.Client.Models;
using TalraLio.Now.Infrastructure;
using TalraLio.Module.TaskCreation.PageControl;

namespace TalraLio.Module.TaskCreation.Context.Modes
{
    /// <summary>
    /// Interface for Now modes
    /// </summary>
    public interface INowMode
    {
        /// <summary>
        /// Gets a value indicating whether this task is flagged as requiring details
        /// </summary>
        /// <remarks>e.g. the options which make now show the details page</remarks>
        bool RequiresDetail { get; }

        /// <summary>
        /// Gets a value indicating whether requires triaging.
        /// </summary>
        bool RequiresTriage { get; }

        /// <summary>
        /// Gets a value indicating whether we're creating a task.
        /// </summary>
        /// <value><c>true</c> if creating; otherwise, <c>false</c>.</value>
        bool Creating { get; }

        /// <summary>
        /// Gets a value indicating whether we are working with a draft.
        /// </summary>
        /// <value><c>true</c> if [draft]; otherwise, <c>false</c>.</value>
        bool Draft { get; }

        /// <summary>
        /// Text shown when a version check fails.
        /// </summary>
        string VersionErrorText { get; }

    }
}
