// Stand-in for the client application's FormFieldUpdaterProvider: provides field updaters; no
// caller in this code uses it.
namespace TalraLio.Client.Forms.Updater
{
    public class FormFieldUpdaterProvider : IFormFieldUpdaterProvider
    {
    }
}
