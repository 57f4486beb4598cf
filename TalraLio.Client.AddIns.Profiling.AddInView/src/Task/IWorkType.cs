/*
 * Describes a kind of work, optionally linked to a priority, workflow and form through nullable
 * Guid ids that may be absent.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public interface IWorkType
    {
        Guid Id { get; set; }

        string Name { get; set; }

        bool Disabled { get; set; }

        Nullable<Guid> PriorityId { get; set; }

        Nullable<Guid> WorkflowId { get; set; }

        int Usage { get; set; }

        Nullable<Guid> FormId { get; set; }

        bool DeadlineManagement { get; set; }

        string Filename { get; set; }
    }
}
