using TalraLio.Client.API.Model;
using TalraLio.Client.Models;
using System;

namespace TalraLio.Module.TaskCreation
{
    /// <summary>
    /// Task helper interface (this is used for creating and deleting via the API)
    /// </summary>
    public interface ITaskHelper
    {
        /// <summary>
        /// Creates new task view model
        /// </summary>
        /// <param name="parameters">Task parameters</param>
        /// <param name="startTime">Task start time</param>
        /// <returns>Returns task view model</returns>
        ITaskViewModel Create(ITaskParameters parameters, DateTime? startTime);

        /// <summary>
        /// Deletes a new draft
        /// </summary>
        /// <param name="taskId">The unique task identifier</param>
        void Delete(Guid taskId);
    }
}
