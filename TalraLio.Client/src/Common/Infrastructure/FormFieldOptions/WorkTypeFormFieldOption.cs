using System;

namespace TalraLio.Client.Common.Infrastructure.FormFieldOptions
{
    /// <summary>
    /// A work type as the work type field offers it.
    /// </summary>
    public class WorkTypeFormFieldOption : FormFieldOption
    {
        /// <summary>
        /// The form filled in for the work type; null when it has none.
        /// </summary>
        public Guid? FormId { get; set; }

        /// <summary>
        /// The work type's default priority and workflow; Guid.Empty when it has none.
        /// </summary>
        public Guid PriorityId { get; set; }

        public Guid WorkflowId { get; set; }

        public bool DeadlineManagement { get; set; }

        public TimeSpan DefaultEffortEstimate { get; set; }
    }
}
