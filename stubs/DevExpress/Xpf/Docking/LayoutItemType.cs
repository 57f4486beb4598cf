// Stand-in for DevExpress.Xpf.Docking.LayoutItemType (DevExpress WPF docking): the kinds of layout item.
namespace DevExpress.Xpf.Docking
{
    public enum LayoutItemType
    {
        Panel,
        Group,
    }
}
