// Stand-in for the client application's FieldDataProvider: provides a field's data; no caller in
// this code uses it.
using TalraLio.Client.Forms.DataProviders.Interfaces;

namespace TalraLio.Client.Forms.DataProviders.Factories.FieldDataProvider
{
    public class FieldDataProvider : IFieldDataProvider
    {
    }
}
