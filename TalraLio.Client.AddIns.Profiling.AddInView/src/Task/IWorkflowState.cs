/*
 * Read-only state within a workflow, with an order and its associated status.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public interface IWorkflowState
    {
        Guid Id { get; }

        string Name { get; }

        string Caption { get; }

        int Order { get; }

        IStatus Status { get; }
    }
}
