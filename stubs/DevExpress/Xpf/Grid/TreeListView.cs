// Stand-in for DevExpress.Xpf.Grid.TreeListView (DevExpress WPF grid): the grid's tree view, with
// the focused row, expanded nodes and one cell editor (a TextEdit) at a time. Nothing is rendered,
// so no cell element exists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid.TreeList;

namespace DevExpress.Xpf.Grid
{
    public class TreeListView : DataViewBase
    {
        private readonly HashSet<int> _expandedRows = new HashSet<int>();

        public event EventHandler<TreeListShowingEditorEventArgs> ShowingEditor;

        public event EventHandler<TreeListEditorEventArgs> ShownEditor;

        public event EventHandler<TreeListEditorEventArgs> HiddenEditor;

        public int FocusedRowHandle { get; set; } = -1;

        public bool IsEditing => ActiveEditor != null;

        public BaseEdit ActiveEditor { get; private set; }

        public void ExpandNode(int rowHandle)
        {
            if (rowHandle >= 0)
            {
                _expandedRows.Add(rowHandle);
            }
        }

        public void ExpandAllNodes()
        {
            foreach (var rowHandle in Enumerable.Range(0, DataControl?.RowCount ?? 0))
            {
                _expandedRows.Add(rowHandle);
            }
        }

        /// <summary>
        /// Opens an editor on the focused cell unless a ShowingEditor handler cancels it.
        /// </summary>
        public void ShowEditor()
        {
            if (IsEditing)
            {
                return;
            }

            var showing = new TreeListShowingEditorEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel)
            {
                return;
            }

            ActiveEditor = new TextEdit();
            ShownEditor?.Invoke(this, new TreeListEditorEventArgs(ActiveEditor));
        }

        public void CloseEditor()
        {
            var editor = ActiveEditor;
            if (editor == null)
            {
                return;
            }

            ActiveEditor = null;
            HiddenEditor?.Invoke(this, new TreeListEditorEventArgs(editor));
        }

        public FrameworkElement GetCellElementByRowHandleAndColumn(int rowHandle, ColumnBase column)
        {
            return null;
        }
    }
}
