// Stand-in for the client application's UserSearch: the user search control, bare.
using System.Windows.Controls;
using TalraLio.Client.Common.UI.UserSearch.Interfaces;

namespace TalraLio.Client.Common.UI.UserSearch
{
    public class UserSearch : UserControl, IUserSearch
    {
    }
}
