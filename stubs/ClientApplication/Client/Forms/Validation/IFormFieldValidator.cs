// Stand-in for the client application's IFormFieldValidator: validates fields; no caller in this
// code uses it.
namespace TalraLio.Client.Forms.Validation
{
    public interface IFormFieldValidator
    {
    }
}
