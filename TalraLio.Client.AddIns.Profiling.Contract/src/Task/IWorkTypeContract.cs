/*
 * Work type description whose members are all read-write; the priority, workflow and form links
 * are nullable Guids and may be absent.
 */
using System;
using System.AddIn.Contract;

namespace TalraLio.Client.AddIns.Profiling.Contract.Task
{
	public interface IWorkTypeContract : IContract
	{
		Guid Id { get; set; }

		string Name { get; set; }

		bool Disabled { get; set; }

		Guid? PriorityId { get; set; }

		Guid? WorkflowId { get; set; }

		int Usage { get; set; }

		Guid? FormId { get; set; }

		bool DeadlineManagement { get; set; }

		String Filename { get; set; }



	}
}
