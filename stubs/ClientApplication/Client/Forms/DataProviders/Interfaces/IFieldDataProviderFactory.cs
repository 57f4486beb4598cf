// Stand-in for the client application's IFieldDataProviderFactory: makes the data providers of
// fields; no caller in this code uses it.
namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    public interface IFieldDataProviderFactory
    {
    }
}
