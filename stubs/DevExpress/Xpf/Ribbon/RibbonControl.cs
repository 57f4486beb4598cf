// Stand-in for DevExpress.Xpf.Ribbon.RibbonControl (DevExpress WPF ribbon): a ribbon bar holding
// its content; the ribbon's pages and groups are not rebuilt.
using System.Windows.Controls;

namespace DevExpress.Xpf.Ribbon
{
    public class RibbonControl : ContentControl
    {
    }
}
