// Stand-in for DevExpress.Xpf.Docking.Base.DockOperation (DevExpress WPF docking): the operations of
// the dock controller.
namespace DevExpress.Xpf.Docking.Base
{
    public enum DockOperation
    {
        Dock,
        Hide,
    }
}
