/*
 * Result of the searching GetDataValues overload: an enumerable of data values plus an int
 * TotalCount.
 */
using System.Collections.Generic;

namespace TalraLio.Client.AddIns.Profiling.HostView.Form {
  public interface ISearchResultsView {
    IEnumerable<IDataValueView> DataValues { get; }

    int TotalCount { get; }
  }
}
