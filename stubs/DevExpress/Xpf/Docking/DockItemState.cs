// Stand-in for DevExpress.Xpf.Docking.DockItemState (DevExpress WPF docking): where a layout item is.
namespace DevExpress.Xpf.Docking
{
    public enum DockItemState
    {
        Docked,
        Hidden,
        Expanded,
    }
}
