/*
 * One entry in a form's FormTitleSettings list, made of a prefix, a custom attribute name and a
 * suffix, with an Order value.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IFormTitleSettingContract : IContract
	{
		Guid Id { get; set; }

		Guid InstanceId { get; set; }

		int Order { get; set; }

		string Prefix { get; set; }

		string CustomAttribute { get; set; }

		string Suffix { get; set; }
	}
}
