/*
 * Describes one step of a workflow, linked by WorkflowId; IsInitial marks the starting step.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public interface IWorkflowStep 
    {
        Guid StepId { get; set; }

        Guid WorkflowId { get; set; }

        bool IsInitial { get; set; }

        string DisplayName { get; set; }

        string Description { get; set; }
    }
}
