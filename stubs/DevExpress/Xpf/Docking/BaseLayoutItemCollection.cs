// Stand-in for the item collections of DevExpress.Xpf.Docking.LayoutGroup and DockLayoutManager
// (DevExpress WPF docking: a group's Items, the manager's AutoHideGroups): it links each item into
// the element tree of the element that holds it, and unlinks it when it leaves.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.Xpf.Docking
{
    internal class BaseLayoutItemCollection<T> : ObservableCollection<T>
        where T : BaseLayoutItem
    {
        private readonly Action<T> _link;
        private readonly Action<T> _unlink;

        internal BaseLayoutItemCollection(Action<T> link, Action<T> unlink)
        {
            _link = link;
            _unlink = unlink;
        }

        protected override void InsertItem(int index, T item)
        {
            _link(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            _unlink(this[index]);
            _link(item);
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            _unlink(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                _unlink(item);
            }

            base.ClearItems();
        }
    }
}
