// Stand-in for the client application's SearchDataProviderFactory: makes the data providers of
// search fields; no caller in this code uses it.
using TalraLio.Client.Forms.DataProviders.Interfaces;

namespace TalraLio.Client.Forms.DataProviders
{
    public class SearchDataProviderFactory : ISearchDataProviderFactory
    {
    }
}
