// Stand-in for the client application's IconHelper: picks the icons of attachments; no caller in
// this code uses it.
namespace TalraLio.Client.Common.UI.AttachmentsIconHelper
{
    public class IconHelper : IIconHelper
    {
    }
}
