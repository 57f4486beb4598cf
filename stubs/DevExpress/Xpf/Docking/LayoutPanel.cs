// Stand-in for DevExpress.Xpf.Docking.LayoutPanel (DevExpress WPF docking): a dock panel holding its
// content. Nothing is rendered.
using System.Windows.Markup;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty(nameof(Content))]
    public class LayoutPanel : BaseLayoutItem
    {
        public object Content { get; set; }

        public override LayoutItemType ItemType => LayoutItemType.Panel;
    }
}
