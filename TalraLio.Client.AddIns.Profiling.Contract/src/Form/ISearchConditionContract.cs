/*
 * Input to the search overload of GetDataValues; every member is read-only, so the receiver cannot
 * change the caller's condition.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace TalraLio.Client.AddIns.Profiling.Contract.Form
{
	[AddInContract]
	public interface ISearchConditionContract : IContract
	{
		int PageSize { get; }

		int PageNumber { get; }

		string SearchTerm { get; }

		string FilterTerm { get; }
	}
}
