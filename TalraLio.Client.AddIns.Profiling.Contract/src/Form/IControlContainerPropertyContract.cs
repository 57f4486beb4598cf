/*
 * A single Guid-keyed string property; control containers expose lists of these through their
 * Properties member.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface IControlContainerPropertyContract : IContract
	{
		Guid Id { get; set; }

		Guid ContainerId { get; set; }

		string Value { get; set; }
	}
}
