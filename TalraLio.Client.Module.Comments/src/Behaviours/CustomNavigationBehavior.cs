/*
 * Keeps Up, Down, Left and Right from leaving a TextEdit that is open in a tree list cell. When
 * the caret already sits at the edge the key would leave through, the key press is marked handled
 * in PreviewKeyDown, so it goes no further.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace TalraLio.Client.Module.Comments.Behaviours
{
    [ExcludeFromCodeCoverage]
    public class CustomNavigationBehavior : Behavior<TreeListView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewKeyDown += OnPreviewKeyDown;
        }

        private void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                var textEdit = (e.Source as TreeListView)?.ActiveEditor as TextEdit;
                if (textEdit != null)
                {
                    var lineCount = textEdit.LineCount;
                    var lineIndex = textEdit.GetLineIndexFromCharacterIndex(textEdit.CaretIndex);
                    // With three lines, Up is stopped only at line index 0 and Down only at index
                    // 2. On any other line the key passes on and moves the caret inside the text.
                    if (lineIndex == 0 && e.Key == Key.Up || lineIndex == lineCount - 1 && e.Key == Key.Down)
                    {
                        e.Handled = true;
                    }
                }
            }

            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                var textEdit = (e.Source as TreeListView)?.ActiveEditor as TextEdit;
                if (textEdit != null)
                {
                    // Left is stopped at caret index 0 and Right at index Text.Length. At any
                    // other position this assigns false, so the key passes on.
                    e.Handled = textEdit.CaretIndex == 0 && e.Key == Key.Left ||
                                textEdit.CaretIndex == textEdit.Text.Length && e.Key == Key.Right;
                }
            }
        }
    }
}
