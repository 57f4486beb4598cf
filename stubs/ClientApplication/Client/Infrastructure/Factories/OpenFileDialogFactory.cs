// Stand-in for the client application's OpenFileDialogFactory: makes open-file dialogs; no caller
// in this code uses it.
namespace TalraLio.Client.Infrastructure.Factories
{
    public class OpenFileDialogFactory : IOpenFileDialogFactory
    {
    }
}
