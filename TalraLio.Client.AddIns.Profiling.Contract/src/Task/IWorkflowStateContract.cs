/*
 * Read-only workflow state that nests its status as a full IStatusContract rather than an id.
 */
using System;
using System.AddIn.Contract;

namespace TalraLio.Client.AddIns.Profiling.Contract.Task
{
	public interface IWorkflowStateContract : IContract
	{
		Guid Id { get; }

		string Name { get; }

		string Caption { get; }

		int Order { get; }

		IStatusContract Status { get; }
	}
}
