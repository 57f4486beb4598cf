// Stand-in for DevExpress.Xpf.Docking.Base.DockingStringId (DevExpress WPF docking): the ids of the
// docking strings a localizer supplies. The product names none of them.
namespace DevExpress.Xpf.Docking.Base
{
    public enum DockingStringId
    {
    }
}
