// Stand-in for DevExpress.Xpf.Docking.LayoutPanel (DevExpress WPF docking): a dock panel holding its
// content. The content is its logical child and, when it is an element, its visual child, shown
// across the whole panel; other content is not shown.
using System.Collections;
using System.Windows;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty(nameof(Content))]
    public class LayoutPanel : BaseLayoutItem
    {
        private object _content;

        public object Content
        {
            get => _content;
            set
            {
                RemoveLogicalChild(_content);
                RemoveVisualChild(_content as UIElement);
                _content = value;
                AddLogicalChild(value);
                AddVisualChild(value as UIElement);
                InvalidateMeasure();
            }
        }

        public override LayoutItemType ItemType => LayoutItemType.Panel;

        protected override IEnumerator LogicalChildren => (Content == null ? new object[0] : new[] { Content }).GetEnumerator();

        // Control's own measure and arrange give the one visual child the whole area.
        protected override int VisualChildrenCount => Content is UIElement ? 1 : 0;

        protected override Visual GetVisualChild(int index) => (UIElement)Content;
    }
}
