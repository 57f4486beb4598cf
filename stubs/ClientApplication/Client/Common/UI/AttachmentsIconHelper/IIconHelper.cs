// Stand-in for the client application's IIconHelper: picks the icons of attachments; no caller in
// this code uses it.
namespace TalraLio.Client.Common.UI.AttachmentsIconHelper
{
    public interface IIconHelper
    {
    }
}
