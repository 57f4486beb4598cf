/*
 * Wraps a host search condition so it can be handed to the add-in side as a search condition
 * contract. The paging and term properties read through to the wrapped view on every access.
 * Nothing is cached or validated, so values such as a zero page size or a null search term pass
 * through unchanged.
 */
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.Contract.Form;
using TalraLio.Client.AddIns.Profiling.HostView.Form;

namespace TalraLio.Client.AddIns.Profiling.HostAdapter.ContractAdapter
{
    [HostAdapter]
    [ExcludeFromCodeCoverage]
    public class SearchConditionViewToContractHostAdapter : ContractBase, ISearchConditionContract
    {
        private readonly ISearchConditionView _view;

        public SearchConditionViewToContractHostAdapter(ISearchConditionView searchCondition)
        {
            _view = searchCondition;
        }

        public int PageNumber
        {
            get { return _view.PageNumber; }
        }

        public int PageSize
        {
            get { return _view.PageSize; }
        }

        public string SearchTerm
        {
            get { return _view.SearchTerm; }
        }

        public string FilterTerm
        {
            get { return _view.FilterTerm; }
        }
    }
}
