using TalraLio.Core.Wrappers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalraLio.Core.Text.Rtf
{
    /// <summary>
    /// Builds an RTF document by appending runs at the end of a rich text box; each run's bullet
    /// status opens or closes a bulleted paragraph.
    /// </summary>
    public class RtfFormatter : IRtfFormatter
    {
        private readonly IRichTextBox _textBox;
        /// <summary>
        /// Bullet indent and hanging indent share this value so wrapped lines align under the
        /// bullet text.
        /// </summary>
        private const int BulletIndent = 24;
        private const int NormalIndent = 0;

        public RtfFormatter() : this(new RichTextBoxWrapper(new RichTextBox()))
        {
        }

        public RtfFormatter(IRichTextBox richtTextBox)
        {
            _textBox = richtTextBox;
        }

        public void AppendFormattedText(FormattedText text)
        {
            Font initialFont = _textBox.Font;
            AppendFormattedText(
                text,
                initialFont);
        }

        /// <summary>
        /// Keeps the box font's name and style but replaces its size.
        /// </summary>
        public void AppendFormattedText(FormattedText text, float initalFontSize)
        {
            Font initialFont = _textBox.Font;
            AppendFormattedText(
                text,
                new Font(
                    initialFont.Name,
                    initalFontSize,
                    initialFont.Style));
        }

        /// <summary>
        /// Order matters: caret to end, paragraph (bullet) settings, font, highlight, then text;
        /// the text is inserted last so its local formatting does not override the paragraph
        /// formatting.
        /// </summary>
        public void AppendFormattedText(FormattedText text, Font initialFont)
        {
            // Move the caret to the end of the text
            _textBox.Select(Math.Max(0, _textBox.TextLength), 0);

            // Process bullet changes
            if (text.TextFormat.BulletStatus == BulletStatus.StartBullet)
            {
                // Add a new line if there is text already there
                if (_textBox.TextLength > 0)
                {
                    // Bullet formatting applies to the current paragraph, so a new line is started
                    // first to keep existing text out of the list.
                    _textBox.SelectedText = Environment.NewLine;
                }

                if (text.TextFormat.BulletStyle == BulletStyle.Bulleted)
                {
                    _textBox.SelectionBullet = true;
                }
                else
                {
                    _textBox.SelectionNumberedBullet = true;
                }

                _textBox.SelectionIndent = BulletIndent;
                _textBox.SelectionHangingIndent = BulletIndent;
            }

            // Process font changes
            ProcessFontStyleChanges(_textBox.SelectionFont.Style, text.TextFormat.Style);

            _textBox.SelectionFont = new Font(
                initialFont.FontFamily,
                initialFont.Size,
                text.TextFormat.Style);


            // Process highlighting
            _textBox.SelectionBackColor = text.TextFormat.HighlightColour;

            // Insert the text - this is done last so that local formatting (eg highlighting) doesn't
            // override the paragraph formatting (eg bullets).
            _textBox.SelectedText = text.Text;

            // Move the caret to the end of the text
            _textBox.Select(Math.Max(0, _textBox.TextLength), 0);

            // Bullets are switched off only after the text is in, so the closing run stays inside
            // the list and the next appended text starts unbulleted.
            if (text.TextFormat.BulletStatus == BulletStatus.EndBullet)
            {
                _textBox.SelectionBullet = false;
                _textBox.SelectionNumberedBullet = false;
                _textBox.SelectionIndent = NormalIndent;
                _textBox.SelectionHangingIndent = NormalIndent;
            }
        }

        public string GetFormattedText()
        {
            return _textBox.Rtf;
        }

        public void ClearFormattedText()
        {
            _textBox.Rtf = string.Empty;
        }

        /// <summary>
        /// Returns the input unchanged when it is null, empty, or rejected by RichTextBox as
        /// invalid RTF (ArgumentException).
        /// </summary>
        public static string GetPlainText(string text)
        {
            string plainText = text;

            // Parse the input text to get the plain text line by line.
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    RichTextBox rtb = new RichTextBox()
                    {
                        Rtf = text
                    };
                    plainText = rtb.Text;
                }
                catch (ArgumentException)
                {
                    //ignore the exception to get the text parsed.
                }
            }
            return plainText;
        }

        /// <summary>
        /// For each style flag set before but cleared now, a trailing space or tab gets restyled
        /// without that flag, so typing after it does not inherit the old style.
        /// </summary>
        private void ProcessFontStyleChanges(FontStyle oldStyle, FontStyle newStyle)
        {
            // FontStyle.Regular is 0, so (fs & oldStyle) == fs always holds for it, but (fs &
            // newStyle) != fs never does, so it never triggers a change.
            foreach (FontStyle fs in Enum.GetValues(typeof(FontStyle)))
            {
                if ((fs & oldStyle) == fs)
                {
                    if ((fs & newStyle) != fs)
                    {
                        // If the box has some text go back and fix the formatting on the previous character
                        // This ensures no bleeding of formatting characters onto any following typed content.
                        if (_textBox.TextLength > 0)
                        {
                            if (_textBox.Text[_textBox.TextLength - 1] == ' ' || _textBox.Text[_textBox.TextLength - 1] == '\t')
                            {
                                _textBox.Select(_textBox.TextLength - 1, 1);
                                _textBox.SelectionFont = new Font(
                                    _textBox.Font.FontFamily,
                                    _textBox.Font.Size,
                                    (oldStyle ^ fs));
                                _textBox.Select(_textBox.TextLength, 0);
                            }
                        }
                    }
                }
            }
        }
    }
}
