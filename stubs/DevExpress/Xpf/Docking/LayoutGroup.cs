// Stand-in for DevExpress.Xpf.Docking.LayoutGroup (DevExpress WPF docking): a group of layout items
// laid out in one orientation; XAML content goes into Items. Its items are its logical and visual
// children, shown one after another along its Orientation, each at its desired length with an even
// share of any length left over. Nothing else (captions, splitters, tabs) is shown.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty(nameof(Items))]
    public class LayoutGroup : BaseLayoutItem
    {
        private Orientation _orientation;

        public LayoutGroup()
        {
            Items = new BaseLayoutItemCollection<BaseLayoutItem>(Link, Unlink);
            Items.CollectionChanged += (sender, e) => LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when an item joins or leaves the group.
        /// </summary>
        public event EventHandler LayoutChanged;

        public ObservableCollection<BaseLayoutItem> Items { get; }

        public Orientation Orientation
        {
            get => _orientation;
            set
            {
                _orientation = value;
                InvalidateMeasure();
            }
        }

        public override LayoutItemType ItemType => LayoutItemType.Group;

        protected override IEnumerator LogicalChildren => Items.GetEnumerator();

        protected override int VisualChildrenCount => Items.Count;

        protected override Visual GetVisualChild(int index) => Items[index];

        /// <summary>
        /// Measures each item in the length its earlier items leave; the group wants their lengths
        /// added up and the largest breadth.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            var horizontal = Orientation == Orientation.Horizontal;
            double length = 0, breadth = 0;
            foreach (var item in Items)
            {
                item.Measure(horizontal
                    ? new Size(Math.Max(0, constraint.Width - length), constraint.Height)
                    : new Size(constraint.Width, Math.Max(0, constraint.Height - length)));
                length += horizontal ? item.DesiredSize.Width : item.DesiredSize.Height;
                breadth = Math.Max(breadth, horizontal ? item.DesiredSize.Height : item.DesiredSize.Width);
            }

            return horizontal ? new Size(length, breadth) : new Size(breadth, length);
        }

        /// <summary>
        /// Places the items one after another, each at its desired length plus an even share of
        /// the group's length that their desired lengths leave over, across the group's breadth.
        /// </summary>
        protected override Size ArrangeOverride(Size arrangeSize)
        {
            var horizontal = Orientation == Orientation.Horizontal;
            var desired = Items.Sum(item => horizontal ? item.DesiredSize.Width : item.DesiredSize.Height);
            var share = Math.Max(0, (horizontal ? arrangeSize.Width : arrangeSize.Height) - desired)
                / Math.Max(1, Items.Count);
            double offset = 0;
            foreach (var item in Items)
            {
                var length = (horizontal ? item.DesiredSize.Width : item.DesiredSize.Height) + share;
                item.Arrange(horizontal
                    ? new Rect(offset, 0, length, arrangeSize.Height)
                    : new Rect(0, offset, arrangeSize.Width, length));
                offset += length;
            }

            return arrangeSize;
        }

        private void Link(BaseLayoutItem item)
        {
            AddLogicalChild(item);
            AddVisualChild(item);
            InvalidateMeasure();
        }

        private void Unlink(BaseLayoutItem item)
        {
            RemoveLogicalChild(item);
            RemoveVisualChild(item);
            InvalidateMeasure();
        }
    }
}
