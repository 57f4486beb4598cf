// Stand-in for DevExpress.Xpf.Docking.IDockController (DevExpress WPF docking): docks and hides the
// items of a DockLayoutManager.
using DevExpress.Xpf.Layout.Core;

namespace DevExpress.Xpf.Docking
{
    public interface IDockController
    {
        void Dock(BaseLayoutItem item);

        void Dock(BaseLayoutItem item, LayoutGroup target, DockType type);

        void Hide(BaseLayoutItem item);

        void Hide(BaseLayoutItem item, AutoHideGroup target);
    }
}
