/*
 * Describes a work type and the priority, workflow and form it may preset; a null id leaves that
 * link unset.
 */
using System;

namespace TalraLio.Client.Models
{
    public interface IWorkTypeViewModel
    {
        Guid Id { get; set; }

        string Name { get; set; }

        bool Disabled { get; set; }

        Guid? PriorityId { get; set; }

        Guid? WorkflowId { get; set; }

        bool DeadlineManagement { get; set; }

        int Usage { get; set; }

        Guid? FormId { get; set; }

        string Filename { get; set; }
    }
}
