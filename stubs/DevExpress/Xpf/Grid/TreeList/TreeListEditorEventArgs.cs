// Stand-in for DevExpress.Xpf.Grid.TreeList.TreeListEditorEventArgs (DevExpress WPF grid): the
// cell editor that opened or closed.
using System;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid.TreeList
{
    public class TreeListEditorEventArgs : EventArgs
    {
        public TreeListEditorEventArgs(BaseEdit editor)
        {
            Editor = editor;
        }

        public BaseEdit Editor { get; }
    }
}
