// Stand-in for DevExpress.Xpf.Docking.Base.DockOperationStartingEventArgs (DevExpress WPF docking):
// a dock operation about to run on an item; a handler setting Cancel stops it.
namespace DevExpress.Xpf.Docking.Base
{
    public class DockOperationStartingEventArgs : ItemCancelEventArgs
    {
        public DockOperationStartingEventArgs(BaseLayoutItem item, DockOperation dockOperation)
            : base(item)
        {
            DockOperation = dockOperation;
        }

        public DockOperation DockOperation { get; }
    }
}
