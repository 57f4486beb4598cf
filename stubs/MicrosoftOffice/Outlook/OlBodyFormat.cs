// Stand-in for Microsoft.Office.Interop.Outlook.OlBodyFormat of the Outlook interop assembly: the value
// TalraLio.Client.Module.Outlook uses, with Outlook's number for it.
namespace Microsoft.Office.Interop.Outlook
{
    public enum OlBodyFormat
    {
        olFormatHTML = 2
    }
}
