/*
 * Read-only task status with a display name and icon path; workflow states expose one.
 */
using System;
using System.AddIn.Contract;

namespace TalraLio.Client.AddIns.Profiling.Contract.Task
{
	public interface IStatusContract : IContract
	{
		Guid Id { get; }

		string DisplayName { get; }

		string IconPath { get; }
	}
}
