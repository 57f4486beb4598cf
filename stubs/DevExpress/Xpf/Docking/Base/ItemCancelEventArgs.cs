// Stand-in for DevExpress.Xpf.Docking.Base.ItemCancelEventArgs (DevExpress WPF docking): a layout
// item about to change; a handler setting Cancel stops the change.
using System.ComponentModel;

namespace DevExpress.Xpf.Docking.Base
{
    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BaseLayoutItem item)
        {
            Item = item;
        }

        public BaseLayoutItem Item { get; }
    }
}
