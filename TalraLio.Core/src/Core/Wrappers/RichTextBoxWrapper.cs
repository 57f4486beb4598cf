/*
 * Exposes a WinForms RichTextBox through IRichTextBox. Most members pass straight to the control's
 * selection text, indents, bullets, colour, fonts and content. The numbered-bullet flag is read
 * and written through BulletStyler instead, and it always numbers in Number type with Period
 * style.
 */
using System.Drawing;
using System.Windows.Forms;
using TalraLio.Core.Text.Rtf.Stylers;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// A WinForms RichTextBox behind IRichTextBox; numbered bullets, which the control has no
    /// property for, go through BulletStyler.
    /// </summary>
    public class RichTextBoxWrapper : IRichTextBox
    {
        private readonly RichTextBox _richTextBox;

        public RichTextBoxWrapper(RichTextBox richTextBox)
        {
            _richTextBox = richTextBox;
        }

        /// <summary>
        /// All Selection* members act on the current selection or caret, so callers set the range
        /// with Select before reading or writing them.
        /// </summary>
        public string SelectedText
        {
            get { return _richTextBox.SelectedText; }
            set { _richTextBox.SelectedText = value; }
        }

        public int SelectionIndent
        {
            get { return _richTextBox.SelectionIndent; }
            set { _richTextBox.SelectionIndent = value; }
        }

        public int SelectionHangingIndent
        {
            get { return _richTextBox.SelectionHangingIndent; }
            set { _richTextBox.SelectionHangingIndent = value; }
        }

        public bool SelectionBullet
        {
            get { return _richTextBox.SelectionBullet; }
            set { _richTextBox.SelectionBullet = value; }
        }

        public bool SelectionNumberedBullet
        {
            get { return BulletStyler.GetNumberedBullet(_richTextBox); }
            // Setting true applies numbering in Number type with Period style, so items show as
            // 1., 2., 3.; no other numbering style can be chosen through this property.
            set { BulletStyler.SetNumberedBullet(_richTextBox, value, AdvRichTextBulletType.Number, AdvRichTextBulletStyle.Period); }
        }

        public Color SelectionBackColor
        {
            get { return _richTextBox.SelectionBackColor; }
            set { _richTextBox.SelectionBackColor = value; }
        }

        public Font Font
        {
            get { return _richTextBox.Font; }
            set { _richTextBox.Font = value; }
        }

        public Font SelectionFont
        {
            get { return _richTextBox.SelectionFont; }
            set { _richTextBox.SelectionFont = value; }
        }

        public string Rtf
        {
            get { return _richTextBox.Rtf; }
            set { _richTextBox.Rtf = value; }
        }

        /// <summary>
        /// TextLength counts characters of the plain text, not of the Rtf markup, which matches the
        /// positions Select works with.
        /// </summary>
        public int TextLength => _richTextBox.TextLength;

        public void Select(int start, int length)
        {
            _richTextBox.Select(start, length);
        }

        public string Text
        {
            get { return _richTextBox.Text; }
            set { _richTextBox.Text = value; }
        }
    }
}
