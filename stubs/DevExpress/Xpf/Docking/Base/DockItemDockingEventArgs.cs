// Stand-in for DevExpress.Xpf.Docking.Base.DockItemDockingEventArgs (DevExpress WPF docking): an
// item dropped on a side of the layout, into hiding when IsHiding.
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking.Base
{
    public class DockItemDockingEventArgs : ItemCancelEventArgs
    {
        public DockItemDockingEventArgs(BaseLayoutItem item, bool isHiding, DockType dockType)
            : base(item)
        {
            IsHiding = isHiding;
            DockType = dockType;
        }

        public bool IsHiding { get; }

        public DockType DockType { get; }
    }
}
