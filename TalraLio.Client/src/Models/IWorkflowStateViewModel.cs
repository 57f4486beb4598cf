using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// The workflow step a task stands at.
    /// </summary>
    public interface IWorkflowStateViewModel
    {
        Guid Id { get; }

        string Name { get; }

        string Caption { get; }

        int Order { get; }

        Status Status { get; }
    }
}
