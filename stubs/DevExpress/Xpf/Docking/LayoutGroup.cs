// Stand-in for DevExpress.Xpf.Docking.LayoutGroup (DevExpress WPF docking): a group of layout items
// laid out in one orientation; XAML content goes into Items. Nothing is rendered.
using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Docking
{
    [ContentProperty(nameof(Items))]
    public class LayoutGroup : BaseLayoutItem
    {
        public LayoutGroup()
        {
            Items = new BaseLayoutItemCollection(this);
            Items.CollectionChanged += (sender, e) => LayoutChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised when an item joins or leaves the group.
        /// </summary>
        public event EventHandler LayoutChanged;

        public ObservableCollection<BaseLayoutItem> Items { get; }

        public Orientation Orientation { get; set; }

        public override LayoutItemType ItemType => LayoutItemType.Group;
    }
}
