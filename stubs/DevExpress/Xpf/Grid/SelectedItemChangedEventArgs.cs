// Stand-in for DevExpress.Xpf.Grid.SelectedItemChangedEventArgs (DevExpress WPF grid).
using System;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// Holds only the newly selected item, with no OldItem as DevExpress gives.
    /// </summary>
    public class SelectedItemChangedEventArgs : EventArgs
    {
        public SelectedItemChangedEventArgs(object newItem)
        {
            NewItem = newItem;
        }

        public object NewItem { get; }
    }
}
