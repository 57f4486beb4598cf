// Stand-in for the client application's DeadlineMissedDialogViewModel: the view model of the
// missed-deadline dialog; no caller in this code uses it.
namespace TalraLio.Now.Infrastructure.Dialogs
{
    public class DeadlineMissedDialogViewModel : IDeadlineMissedDialogViewModel
    {
    }
}
