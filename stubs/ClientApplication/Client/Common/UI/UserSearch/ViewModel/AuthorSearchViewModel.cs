// Stand-in for the client application's AuthorSearchViewModel: the search of authors behind the
// user search control.
using TalraLio.Client.Common.UI.UserSearch.Interfaces;

namespace TalraLio.Client.Common.UI.UserSearch.ViewModel
{
    public class AuthorSearchViewModel : ISearchViewModel
    {
        /// <summary>
        /// True while a search runs; the control is bare, so none does.
        /// </summary>
        public bool IsSearching { get; private set; }
    }
}
