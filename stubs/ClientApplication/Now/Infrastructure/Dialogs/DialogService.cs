// Stand-in for the client application's DialogService: shows dialogs; no caller in this code uses
// it.
namespace TalraLio.Now.Infrastructure.Dialogs
{
    public class DialogService : IDialogService
    {
    }
}
