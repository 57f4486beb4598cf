// Stand-in for DevExpress.Xpf.Editors.TextEdit (DevExpress WPF editors): the text and caret of a
// text editor; nothing is rendered.
namespace DevExpress.Xpf.Editors
{
    public class TextEdit : BaseEdit
    {
        private string _text = string.Empty;

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; }
        }

        public int CaretIndex { get; set; }

        public int SelectionStart { get; set; }

        public int SelectionLength { get; set; }

        /// <summary>
        /// Lines as separated by line feeds.
        /// </summary>
        public int LineCount => Text.Split('\n').Length;

        public int GetLineIndexFromCharacterIndex(int charIndex)
        {
            var lineIndex = 0;
            for (var i = 0; i < charIndex && i < Text.Length; i++)
            {
                if (Text[i] == '\n')
                {
                    lineIndex++;
                }
            }

            return lineIndex;
        }
    }
}
