namespace TalraLio.Client.Common.UI.UserSearch.Interfaces
{
    /// <summary>
    /// A search for users or values, as a field runs it.
    /// </summary>
    public interface ISearchViewModel
    {
        bool IsSearching { get; }
    }
}
