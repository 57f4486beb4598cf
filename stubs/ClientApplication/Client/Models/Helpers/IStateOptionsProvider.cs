// Stand-in for the client application's IStateOptionsProvider: provides the workflow state options;
// no caller in this code uses it.
namespace TalraLio.Client.Models.Helpers
{
    public interface IStateOptionsProvider
    {
    }
}
