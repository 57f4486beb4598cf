// Stand-in for the client application's IFieldBuilder: builds form fields; no caller in this code
// uses it.
namespace TalraLio.Client.Forms.Factory.Interfaces
{
    public interface IFieldBuilder
    {
    }
}
