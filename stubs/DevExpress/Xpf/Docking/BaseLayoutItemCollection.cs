// Stand-in for the item collection of DevExpress.Xpf.Docking.LayoutGroup (DevExpress WPF docking):
// it keeps each item's Parent the group that holds it.
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Docking
{
    internal class BaseLayoutItemCollection : ObservableCollection<BaseLayoutItem>
    {
        private readonly LayoutGroup _owner;

        internal BaseLayoutItemCollection(LayoutGroup owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, BaseLayoutItem item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, BaseLayoutItem item)
        {
            this[index].Parent = null;
            item.Parent = _owner;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Parent = null;
            }

            base.ClearItems();
        }
    }
}
