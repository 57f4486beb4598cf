// Stand-in for the client application's IDialogService: shows dialogs; no caller in this code uses
// it.
namespace TalraLio.Now.Infrastructure.Dialogs
{
    public interface IDialogService
    {
    }
}
