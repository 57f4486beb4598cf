/*
 * Describes a workflow with its display texts, icon identifier and sort position.
 */
using System;

namespace TalraLio.Client.Models
{
    public interface IWorkflowViewModel
    {
        Guid Id { get; }

        string Caption { get; }

        string Description { get; }

        string Name { get; }

        Guid IconId { get; }

        int SortOrder { get; }
    }
}
