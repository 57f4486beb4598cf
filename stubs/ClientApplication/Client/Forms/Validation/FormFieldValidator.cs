// Stand-in for the client application's FormFieldValidator: validates fields; no caller in this
// code uses it.
namespace TalraLio.Client.Forms.Validation
{
    public class FormFieldValidator : IFormFieldValidator
    {
    }
}
