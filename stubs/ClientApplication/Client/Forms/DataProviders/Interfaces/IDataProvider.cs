// Stand-in for the client application's IDataProvider: provides work types to forms; no caller in
// this code uses it.
namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    public interface IDataProvider
    {
    }
}
