// Stand-in for the client application's DeadlineMissedReasonDialog: the window that asks why a
// deadline was missed, bare.
using System.Windows;
using TalraLio.Now.Infrastructure.Dialogs.Interfaces;

namespace TalraLio.Now.Infrastructure.Dialogs
{
    public class DeadlineMissedReasonDialog : Window, IDeadlineMissedReasonDialog
    {
    }
}
