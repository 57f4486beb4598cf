// Stand-in for the client application's ICustomAttributeProvider: provides custom attributes to
// forms; no caller in this code uses it.
namespace TalraLio.Client.Forms.DataProviders.Interfaces
{
    public interface ICustomAttributeProvider
    {
    }
}
