// Stand-in for the client application's FileExtensionHelper: tells file types by extension; no
// caller in this code uses it.
namespace TalraLio.Client.Infrastructure.Helpers
{
    public class FileExtensionHelper : IFileExtensionHelper
    {
    }
}
