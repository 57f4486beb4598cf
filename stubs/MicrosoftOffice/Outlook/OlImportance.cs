// Stand-in for Microsoft.Office.Interop.Outlook.OlImportance of the Outlook interop assembly: the value
// TalraLio.Client.Module.Outlook uses, with Outlook's number for it.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlImportance
    {
        olImportanceNormal = 1
    }
}
