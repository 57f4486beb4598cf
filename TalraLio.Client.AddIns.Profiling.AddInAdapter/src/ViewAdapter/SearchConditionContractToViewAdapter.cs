/*
 * Rebuilds a search condition contract as a host-side SearchCondition. The page number, page size,
 * search term and filter term are copied into the inherited members. The ContractHandle keeps the
 * contract alive as long as this object holds it.
 */
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ViewAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class SearchConditionContractToViewAdapter : SearchCondition
    {
        private readonly ContractHandle _handle;

        public SearchConditionContractToViewAdapter(ISearchConditionContract contract)
        {
            _handle = new ContractHandle(contract);
            PageNumber = contract.PageNumber;
            PageSize = contract.PageSize;
            SearchTerm = contract.SearchTerm;
            FilterTerm = contract.FilterTerm;
        }
    }
}
