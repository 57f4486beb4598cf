// Stand-in for the client application's IUserSearch: the user search control.
namespace TalraLio.Client.Common.UI.UserSearch.Interfaces
{
    public interface IUserSearch
    {
    }
}
