using TalraLio.Client.Common.UI.UserSearch.Interfaces;

namespace TalraLio.Client.Forms.ViewModels
{
    /// <summary>
    /// A field filled in through a search.
    /// </summary>
    public abstract class SearchableFieldViewModel
    {
        public ISearchViewModel SearchViewModel { get; protected set; }
    }
}
