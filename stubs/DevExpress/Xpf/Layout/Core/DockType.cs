// Stand-in for DevExpress.Xpf.Layout.Core.DockType (DevExpress WPF layout): the side an item docks on.
namespace DevExpress.Xpf.Layout.Core
{
    public enum DockType
    {
        Left,
        Top,
        Right,
        Bottom,
    }
}
