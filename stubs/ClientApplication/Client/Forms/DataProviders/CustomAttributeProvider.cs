// Stand-in for the client application's CustomAttributeProvider: provides custom attributes to
// forms; no caller in this code uses it.
using TalraLio.Client.Forms.DataProviders.Interfaces;

namespace TalraLio.Client.Forms.DataProviders
{
    public class CustomAttributeProvider : ICustomAttributeProvider
    {
    }
}
