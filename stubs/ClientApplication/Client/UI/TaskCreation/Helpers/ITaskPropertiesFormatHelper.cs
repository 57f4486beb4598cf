// Stand-in for the client application's ITaskPropertiesFormatHelper: formats task properties for
// display; no caller in this code uses it.
namespace TalraLio.Client.UI.TaskCreation.Helpers
{
    public interface ITaskPropertiesFormatHelper
    {
    }
}
