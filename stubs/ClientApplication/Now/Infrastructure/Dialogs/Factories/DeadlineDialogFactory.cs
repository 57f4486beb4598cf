// Stand-in for the client application's DeadlineDialogFactory: makes the deadline dialogs; no
// caller in this code uses it.
using TalraLio.Now.Infrastructure.Dialogs.Interfaces;

namespace TalraLio.Now.Infrastructure.Dialogs.Factories
{
    public class DeadlineDialogFactory : IDeadlineDialogFactory
    {
    }
}
