using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model.TimeTracking;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A task as the server keeps it.
    /// </summary>
    public class Task
    {
        public Guid Id { get; set; }

        /// <summary>
        /// A TalraLio.NetCommon.TaskType value.
        /// </summary>
        public int TaskType { get; set; }

        public Guid Author { get; set; }

        public string AuthorName { get; set; }

        public string Title { get; set; }

        public Status Status { get; set; }

        public Priority Priority { get; set; }

        public Guid WorkTypeId { get; set; }

        public Guid WorkflowId { get; set; }

        /// <summary>
        /// The states the task can move to from its workflow step.
        /// </summary>
        public IList<Status> AvailableStates { get; set; } = new List<Status>();

        /// <summary>
        /// Due date and escalation, in UTC.
        /// </summary>
        public DateTime? RequiredBy { get; set; }

        public DateTime? PriorityEscalate { get; set; }

        public TimeSpan? EffortEstimate { get; set; }

        public IDictionary<string, string> CustomAttributes { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// The deadlines recorded for the task; null or empty when it has none.
        /// </summary>
        public IList<DeadlineInformation> DeadlineInformation { get; set; }

        public ITimeTrackerInternal TimeTracker { get; set; }
    }
}
