/*
 * Plain settable implementation of IWorkType with auto-properties only, so it can be built and
 * filled directly.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public class WorkType : IWorkType
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public bool Disabled { get; set; }

        /// <summary>
        /// PriorityId, WorkflowId and FormId stay null until set.
        /// </summary>
        public Nullable<Guid> PriorityId { get; set; }

        public Nullable<Guid> WorkflowId { get; set; }

        public int Usage { get; set; }

        public Nullable<Guid> FormId { get; set; }

        public bool DeadlineManagement { get; set; }

        public string Filename { get; set; }

    }
}
