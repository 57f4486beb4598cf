// Stand-in for the client application's TalraLioDockingLocalizer: the product's texts of the
// docking panels; it keeps the stand-in's built-in ones.
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Docking.Base;

namespace TalraLio.Client.Common.Infrastructure.Helpers
{
    public class TalraLioDockingLocalizer : XtraLocalizer<DockingStringId>
    {
    }
}
