/*
 * Describes one data value passed across the add-in boundary; every member is read-write, so
 * either side may set any field.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.DataValue
{
	[AddInContract]
	public interface IDataValueContract : IContract
	{
		String Id { get; set; }

		int IdType { get; set; }

		int Order { get; set; }

		Guid SourceId { get; set; }

		String Value { get; set; }

		bool Local { get; set; }

		String ParentId { get; set; }
	}
}
