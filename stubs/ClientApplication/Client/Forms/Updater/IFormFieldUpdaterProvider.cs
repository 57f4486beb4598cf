// Stand-in for the client application's IFormFieldUpdaterProvider: provides field updaters; no
// caller in this code uses it.
namespace TalraLio.Client.Forms.Updater
{
    public interface IFormFieldUpdaterProvider
    {
    }
}
