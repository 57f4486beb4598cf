// Stand-in for the client application's IFileExtensionHelper: tells file types by extension; no
// caller in this code uses it.
namespace TalraLio.Client.Infrastructure.Helpers
{
    public interface IFileExtensionHelper
    {
    }
}
