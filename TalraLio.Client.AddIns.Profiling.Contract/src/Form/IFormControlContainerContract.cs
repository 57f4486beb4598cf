/*
 * Middle level of the form tree: each container sits in a section's ControlContainers list and
 * carries its own controls and string properties.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IFormControlContainerContract : IContract
	{
		Guid Id { get; set; }

		Guid SectionId { get; set; }

		int Type { get; set; }

		IListContract<IFormControlContract> Controls { get; set; }

		IListContract<IControlContainerPropertyContract> Properties { get; set; }

		short Version { get; set; }

		bool Deleted { get; set; }
	}
}
