// Stand-in for the client application's IFormFactory: builds forms; no caller in this code uses it.
namespace TalraLio.Client.Forms.Factory.Interfaces
{
    public interface IFormFactory
    {
    }
}
