/*
 * Read-only description of a workflow with its display text, icon id and sort order.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Task
{
    using System;

    public interface IWorkflow
    {
        Guid Id { get; }

        string Caption { get; }

        string Description { get; }

        string Name { get; }

        Guid IconId { get; }

        int SortOrder { get; }
    }
}
