/*
 * One section within a page's Sections list, holding the control containers; Version is a short
 * here, while the form's Version is an int.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IFormSectionContract : IContract
	{
		Guid Id { get; set; }

		Guid PageId { get; set; }

		int Order { get; set; }

		string Name { get; set; }

		IListContract<IFormControlContainerContract> ControlContainers { get; set; }

		short Version { get; set; }

		bool Deleted { get; set; }
	}
}
