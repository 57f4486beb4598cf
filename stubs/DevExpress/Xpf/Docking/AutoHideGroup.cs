// Stand-in for DevExpress.Xpf.Docking.AutoHideGroup (DevExpress WPF docking): the auto-hidden items
// on one side of a dock layout.
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    public class AutoHideGroup : LayoutGroup
    {
        public Dock DockType { get; set; }
    }
}
