using System;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// One deadline of a task.
    /// </summary>
    public class DeadlineInformation
    {
        /// <summary>
        /// The workflow state the deadline belongs to.
        /// </summary>
        public Guid StateId { get; set; }
    }
}
