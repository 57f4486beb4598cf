/*
 * Returned by the search overload of GetDataValues: a list of data values plus a separate
 * TotalCount, both read-only.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using TalraLio.Client.AddIns.Profiling.Contract.DataValue;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface ISearchResultsContract : IContract
	{
		IListContract<IDataValueContract> DataValues { get; }
		int TotalCount { get; }
	}
}
