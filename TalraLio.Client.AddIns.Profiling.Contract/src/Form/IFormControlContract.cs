/*
 * Leaf of the form tree, one control inside a container's Controls list.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IFormControlContract : IContract
	{
		Guid Id { get; set; }

		Guid ContainerId { get; set; }

		/// <summary>
		/// SourceId, ParentId and FilterControlId are nullable, so unlike the other Guids here they
		/// can be left unset.
		/// </summary>
		Guid? SourceId { get; set; }

		Guid? ParentId { get; set; }

		string DisplayName { get; set; }

		int Type { get; set; }

		int Order { get; set; }

		string DefaultValue { get; set; }

		bool Required { get; set; }

		bool Visible { get; set; }

		string CustomAttributeName { get; set; }

		bool MRUEnabled { get; set; }

		short Version { get; set; }

		bool Deleted { get; set; }

		Guid? FilterControlId { get; set; }
	}
}
