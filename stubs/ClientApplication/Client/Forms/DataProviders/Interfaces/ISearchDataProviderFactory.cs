// Stand-in for the client application's ISearchDataProviderFactory: makes the data providers of
// search fields; no caller in this code uses it.
namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    public interface ISearchDataProviderFactory
    {
    }
}
