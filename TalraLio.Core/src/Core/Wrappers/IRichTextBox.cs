/*
 * Rich text box surface: the selection's text, indent, bullets, back colour and font, the whole
 * text as plain text or RTF, its length, and selecting a range.
 */
using System;
using System.Drawing;

namespace TalraLio.Core.Wrappers
{
    public interface IRichTextBox
    {
        String SelectedText { get; set; }

        int SelectionIndent { get; set; }

        int SelectionHangingIndent { get; set; }

        bool SelectionBullet { get; set; }
        bool SelectionNumberedBullet { get; set; }

        Color SelectionBackColor { get; set; }

        Font Font { get; set; }

        Font SelectionFont { get; set; }

        String Rtf { get; set; }

        int TextLength { get; }

        void Select(int start, int length);

        string Text { get; set; }
    }
}
