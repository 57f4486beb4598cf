// Stand-in for the client application's IDeadlineDialogFactory: makes the deadline dialogs; no
// caller in this code uses it.
namespace TalraLio.Now.Infrastructure.Dialogs.Interfaces
{
    public interface IDeadlineDialogFactory
    {
    }
}
