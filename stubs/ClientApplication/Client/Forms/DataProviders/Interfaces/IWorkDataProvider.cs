// Stand-in for the client application's IWorkDataProvider: provides work data to forms; no caller
// in this code uses it.
namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    public interface IWorkDataProvider
    {
    }
}
