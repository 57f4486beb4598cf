/*
 * One page of a form; it is an element of the form's Pages list and owns its own list of sections.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IFormPageContract : IContract
	{
		Guid Id { get; set; }

		Guid InstanceId { get; set; }

		string Name { get; set; }

		int Order { get; set; }

		IListContract<IFormSectionContract> Sections { get; set; }

		short Version { get; set; }

		bool Deleted { get; set; }
	}
}
