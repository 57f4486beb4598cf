/*
 * Converts RTF to plain text by loading it into a temporary RichTextBox, and returns any other
 * input unchanged.
 */
using System;
using System.Windows.Forms;

namespace TalraLio.Core.Text.Rtf
{
    public class RtfUtilities : IRtfUtilities
    {
        private const string RtfPrefix = @"{\rtf";

        public string GetPlainText(string rtf)
        {
            string text = rtf;

            if (IsRichTextFormat(rtf))
            {
                // The using block disposes the temporary control once its text has been read.
                using (RichTextBox textBox = new RichTextBox())
                {
                    textBox.Rtf = rtf;
                    text = textBox.Text;
                }
            }
            return text;
        }

        private static bool IsRichTextFormat(string rtf)
        {
            // Counts as RTF only when the text begins with {\rtf after any leading whitespace; a
            // null input throws here.
            return rtf.TrimStart().StartsWith(RtfPrefix, StringComparison.Ordinal);
        }
    }
}
