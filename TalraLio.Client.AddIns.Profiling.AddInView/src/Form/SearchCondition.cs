/*
 * Carries paging and text criteria for the searching overload of
 * IProfilingDataProvider.GetDataValues.
 */
namespace TalraLio.Client.AddIns.Profiling.AddInView.Form
{
    using System.Diagnostics.CodeAnalysis;
    using System.AddIn.Pipeline;

    [ExcludeFromCodeCoverage]
    public class SearchCondition
    {
        /// <summary>
        /// No range checks are made here; any page size or number is accepted.
        /// </summary>
        public int PageSize { get; set; }
        public int PageNumber { get; set; }
        public string SearchTerm { get; set; }
        public string FilterTerm { get; set; }
    }
}
