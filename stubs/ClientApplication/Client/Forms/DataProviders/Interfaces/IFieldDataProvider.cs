// Stand-in for the client application's IFieldDataProvider: provides a field's data; no caller in
// this code uses it.
namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    public interface IFieldDataProvider
    {
    }
}
