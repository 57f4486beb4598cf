// Stand-in for the client application's IDeadlineMissedReasonDialog: the dialog that asks why a
// deadline was missed.
namespace TalraLio.Now.Infrastructure.Dialogs.Interfaces
{
    public interface IDeadlineMissedReasonDialog
    {
    }
}
