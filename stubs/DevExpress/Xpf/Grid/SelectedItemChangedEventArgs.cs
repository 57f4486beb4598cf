// Stand-in for DevExpress.Xpf.Grid.SelectedItemChangedEventArgs (DevExpress WPF grid).
using System;

namespace DevExpress.Xpf.Grid
{
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object oldItem, object newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        public object OldItem { get; }

        public object NewItem { get; }
    }
}
