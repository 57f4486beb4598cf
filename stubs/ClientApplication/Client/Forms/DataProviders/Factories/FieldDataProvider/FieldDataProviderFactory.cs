// Stand-in for the client application's FieldDataProviderFactory: makes the data providers of
// fields; no caller in this code uses it.
using TalraLio.Client.Forms.DataProviders.Interfaces;

namespace TalraLio.Client.Forms.DataProviders.Factories.FieldDataProvider
{
    public class FieldDataProviderFactory : IFieldDataProviderFactory
    {
    }
}
