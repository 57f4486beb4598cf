/*
 * Appends formatted text as RTF, optionally with an initial font or font size, with calls to get
 * the result and to clear it.
 */
using System.Drawing;
using TalraLio.Core.Text;

namespace TalraLio.Core.Text.Rtf
{
    public interface IRtfFormatter
    {
        void AppendFormattedText(FormattedText text);

        void AppendFormattedText(FormattedText text, Font initialFont);

        void AppendFormattedText(FormattedText text, float initalFontSize);

        string GetFormattedText();

        void ClearFormattedText();
    }
}
