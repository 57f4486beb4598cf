/*
 * Read-only workflow description with caption, name, icon Guid and sort order.
 */
using System;
using System.AddIn.Contract;

namespace TalraLio.Client.AddIns.Profiling.Contract.Task
{
	public interface IWorkflowContract : IContract
	{
		Guid Id { get; }

		string Caption { get; }

		string Description { get; }

		string Name { get; }

		Guid IconId { get; }

		int SortOrder { get; }
	}
}
