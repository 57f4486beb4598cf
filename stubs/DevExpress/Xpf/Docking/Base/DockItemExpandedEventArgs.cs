// Stand-in for DevExpress.Xpf.Docking.Base.DockItemExpandedEventArgs (DevExpress WPF docking): the
// auto-hide group the user expanded.
using System;

namespace DevExpress.Xpf.Docking.Base
{
    public class DockItemExpandedEventArgs : EventArgs
    {
        public DockItemExpandedEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; }
    }
}
