/*
 * Read-only paging and search input, passed with a source id to the searching GetDataValues
 * overload.
 */
namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface ISearchConditionView {
    int PageSize { get; }

    int PageNumber { get; }

    string SearchTerm { get; }

    string FilterTerm { get; }
  }
}
