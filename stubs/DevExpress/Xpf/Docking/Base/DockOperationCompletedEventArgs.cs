// Stand-in for DevExpress.Xpf.Docking.Base.DockOperationCompletedEventArgs (DevExpress WPF docking):
// a dock operation that ran on an item.
using System;

namespace DevExpress.Xpf.Docking.Base
{
    public class DockOperationCompletedEventArgs : EventArgs
    {
        public DockOperationCompletedEventArgs(BaseLayoutItem item, DockOperation dockOperation)
        {
            Item = item;
            DockOperation = dockOperation;
        }

        public BaseLayoutItem Item { get; }

        public DockOperation DockOperation { get; }
    }
}
