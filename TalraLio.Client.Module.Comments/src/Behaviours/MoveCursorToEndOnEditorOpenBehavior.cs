/*
 * Puts the caret at the end of the text, with nothing selected, whenever the tree list opens a
 * TextEdit editor for a cell.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;

namespace TalraLio.Client.Module.Comments.Behaviours
{
    [ExcludeFromCodeCoverage]
    public class MoveCursorToEndOnEditorOpenBehavior : Behavior<TreeListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.ShownEditor += OnShownEditor;
        }

        private void OnShownEditor(object sender, TreeListEditorEventArgs e)
        {
            var textEdit = e.Editor as TextEdit;
            if (textEdit != null)
            {
                // The caret move is queued on the dispatcher instead of being done at once, so it
                // runs after the work in progress when the editor is shown.
                Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    textEdit.SelectionLength = 0;
                    textEdit.CaretIndex = textEdit.Text.Length;
                }));
            }
        }
    }
}
