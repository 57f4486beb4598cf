using System.Collections.Generic;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// One page of results; TotalCount counts every match.
    /// </summary>
    public class SearchResults<T>
    {
        public List<T> Results { get; set; } = new List<T>();

        public int TotalCount { get; set; }
    }
}
