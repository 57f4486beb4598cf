// Stand-in for DevExpress.Xpf.Grid.TreeList.TreeListShowingEditorEventArgs (DevExpress WPF grid): a
// cell editor about to open; a handler setting Cancel keeps it closed.
using System;

namespace DevExpress.Xpf.Grid.TreeList
{
    public class TreeListShowingEditorEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
