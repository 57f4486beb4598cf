// Stand-in for Microsoft.Office.Interop.Outlook.OlItemType of the Outlook interop assembly: the value
// TalraLio.Client.Module.Outlook uses, with Outlook's number for it.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }
}
