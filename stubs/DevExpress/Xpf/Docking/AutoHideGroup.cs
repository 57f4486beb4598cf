// Stand-in for DevExpress.Xpf.Docking.AutoHideGroup (DevExpress WPF docking): the auto-hidden items
// on one side of a dock layout. Its items are its logical children; it is not shown (the manager
// holds it as a logical child only), so its items show once docked into the layout.
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    public class AutoHideGroup : LayoutGroup
    {
        public Dock DockType { get; set; }
    }
}
