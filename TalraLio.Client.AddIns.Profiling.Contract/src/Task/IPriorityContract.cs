/*
 * Read-only description of a task priority, including an int colour and flags for default and
 * highest.
 */
using System;
using System.AddIn.Contract;

namespace TalraLio.Client.AddIns.Profiling.Contract.Task
{
	public interface IPriorityContract : IContract
	{
		Guid Id { get; }

		int Colour { get; }

		string DisplayName { get; }

		string Description { get; }

		bool IsDefault { get; }

		bool IsHighest { get; }

		int Order { get; }

		int EscalateType { get; }
	}
}
