using System;
using TalraLio.Core;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// The parameters of a new task as the task-details page collects them.
    /// </summary>
    public class TaskParameters : ITaskParameters
    {
        public Guid? SubmittedBy { get; set; }

        public DictationSource Source { get; set; }

        public bool OpenLocally { get; set; }

        /// <summary>
        /// The author the task is created for; null creates it for the signed-in user.
        /// </summary>
        public Guid? CreateOnBehalfOf { get; set; }

        public string Title { get; set; }

        public Guid? WorkTypeId { get; set; }
    }
}
