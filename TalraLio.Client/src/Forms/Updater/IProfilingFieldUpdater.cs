using System;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Client.Forms.Updater
{
    /// <summary>
    /// Reloads the profiling fields (work type, workflow, priority) for an author.
    /// </summary>
    public interface IProfilingFieldUpdater
    {
        void RegisterProfilingField(IMultipleChoiceFormField field);

        /// <summary>
        /// Reloads the registered fields' options for the author (Guid.Empty: the signed-in user),
        /// then calls UpdateComplete.
        /// </summary>
        void Update(Guid authorId);

        Action UpdateComplete { get; set; }
    }
}
