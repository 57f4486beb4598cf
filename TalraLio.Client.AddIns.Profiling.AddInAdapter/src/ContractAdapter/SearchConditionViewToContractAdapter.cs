/*
 * Exposes a search condition from the add-in view as the search condition contract. Page number,
 * page size, search term and filter term are read from the wrapped object on each access. It wraps
 * the concrete SearchCondition type rather than an interface.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.AddIns.Profiling.AddInView.Form;
using TalraLio.Client.AddIns.Profiling.Contract.Form;

namespace TalraLio.Client.AddIns.Profiling.AddInAdapter.ContractAdapter
{
    [AddInAdapter]
    [ExcludeFromCodeCoverage]
    public class SearchConditionViewToContractAdapter : ContractBase, ISearchConditionContract
    {
        private readonly SearchCondition _view;

        public SearchConditionViewToContractAdapter(SearchCondition searchCondition)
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
