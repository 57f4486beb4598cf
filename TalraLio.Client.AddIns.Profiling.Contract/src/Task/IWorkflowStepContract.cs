/*
 * Read-only workflow step keyed by StepId, linked by Guid to a workflow, with an initial-step
 * flag.
 */
using System;
using System.AddIn.Contract;

namespace TalraLio.Client.AddIns.Profiling.Contract.Task
{
	public interface IWorkflowStepContract : IContract
	{
		Guid StepId { get; }

		Guid WorkflowId { get; }

		bool IsInitial { get; }

		string DisplayName { get; }

		string Description { get; }
	}
}
