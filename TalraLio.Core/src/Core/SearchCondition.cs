namespace TalraLio.Core
{
    /// <summary>
    /// Paging and search term for a lookup; PageSize and PageNumber choose the slice returned.
    /// </summary>
    public class SearchCondition
    {
        public int PageSize { get; set; }

        public int PageNumber { get; set; }

        public string SearchTerm { get; set; }
    }
}
