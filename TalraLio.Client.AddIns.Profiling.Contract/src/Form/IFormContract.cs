/*
 * Top of the form definition tree: a form holds title settings and pages, and pages in turn nest
 * sections, containers and controls.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IFormContract : IContract
	{
		Guid Id { get; set; }

		Guid InstanceId { get; set; }

		int Version { get; set; }

		IListContract<IFormTitleSettingContract> FormTitleSettings { get; set; }

		IListContract<IFormPageContract> Pages { get; set; }

		bool Deleted { get; set; }
	}
}
