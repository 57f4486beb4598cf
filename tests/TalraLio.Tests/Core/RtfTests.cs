/*
 * Checks RtfFormatter in two ways. The first test appends styled runs without a box, takes the RTF
 * string and reads it back as plain text through both RtfFormatter and RtfUtilities. The second
 * gives the formatter a RecordingBox, whose formatting setters append a line to Formats. It then
 * compares that log and the box's text with the exact sequence of font, highlight, bullet and
 * indent changes expected as runs open and close bullet lists.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TalraLio.Core.Text;
using TalraLio.Core.Text.Rtf;
using TalraLio.Core.Wrappers;
using Xunit;

namespace TalraLio.Tests.Core;

public class RtfTests
{
    // Keeps its text in a real box and records formatting: Mono's box drops formatting set on an
    // empty selection, and numbered bullets are a Windows message.
    private class RecordingBox : IRichTextBox
    {
        private readonly RichTextBoxWrapper _box = new RichTextBoxWrapper(new RichTextBox());
        public readonly List<string> Formats = new List<string>();
        private Font _selectionFont;

        public string SelectedText { get => _box.SelectedText; set => _box.SelectedText = value; }
        /// <summary>
        /// The getters return fixed defaults, so the formatter never reads back a value it set.
        /// Only the setter calls can be observed, as entries in Formats.
        /// </summary>
        public int SelectionIndent { get => 0; set => Formats.Add("indent " + value); }
        public int SelectionHangingIndent { get => 0; set => Formats.Add("hanging " + value); }
        public bool SelectionBullet { get => false; set => Formats.Add("bullet " + value); }
        public bool SelectionNumberedBullet { get => false; set => Formats.Add("numbered " + value); }
        public Color SelectionBackColor { get => Color.Empty; set => Formats.Add("back " + value.Name); }
        public Font Font { get; set; } = new Font(FontFamily.GenericSansSerif, 10f);
        /// <summary>
        /// Falls back to Font until a selection font has been set. Each font set is logged with its
        /// style and size, for example "font Bold 12".
        /// </summary>
        public Font SelectionFont { get => _selectionFont ?? Font; set { _selectionFont = value; Formats.Add("font " + value.Style + " " + value.Size); } }
        public string Rtf { get => _box.Rtf; set => _box.Rtf = value; }
        public int TextLength => _box.TextLength;
        public void Select(int start, int length) => _box.Select(start, length);
        public string Text { get => _box.Text; set => _box.Text = value; }
    }

    /// <summary>
    /// Every run gets a yellow highlight, which is why each run's formatting in the log ends with
    /// "back Yellow".
    /// </summary>
    private static FormattedText Run(string text, FontStyle style = FontStyle.Regular, BulletStatus bullet = BulletStatus.None, BulletStyle bulletStyle = BulletStyle.Bulleted) =>
        new FormattedText(text, new TextFormat { Style = style, BulletStatus = bullet, BulletStyle = bulletStyle, HighlightColour = Color.Yellow });

    [Fact]
    public void FormatterBuildsRtfThatReadsBackAsPlainText()
    {
        var formatter = new RtfFormatter();
        formatter.AppendFormattedText(Run("Hello "));
        // Only this run passes a size, 14. The plain-text readback below ignores it.
        formatter.AppendFormattedText(Run("bold", FontStyle.Bold), 14f);
        formatter.AppendFormattedText(Run(" world"));
        var rtf = formatter.GetFormattedText();

        Assert.StartsWith(@"{\rtf", rtf);
        // Mono's box ends the text with the closing paragraph's line break.
        Assert.Equal("Hello bold world", RtfFormatter.GetPlainText(rtf).TrimEnd());
        Assert.Equal("Hello bold world", new RtfUtilities().GetPlainText(rtf).TrimEnd());
        // Text that is not RTF comes back unchanged rather than failing.
        Assert.Equal("not rtf", new RtfUtilities().GetPlainText("not rtf"));

        formatter.ClearFormattedText();
        // After ClearFormattedText, none of the earlier runs appear in the output.
        Assert.Equal("", RtfFormatter.GetPlainText(formatter.GetFormattedText()).TrimEnd());
    }

    [Fact]
    public void RunsSetFontsHighlightAndOpenAndCloseBulletLists()
    {
        var box = new RecordingBox();
        var formatter = new RtfFormatter(box);
        formatter.AppendFormattedText(Run("Intro "), 12f);
        // StartBullet with Numbered sets numbered bullets, an indent of 24 and a hanging indent of
        // 24 before the run's font, as the log shows.
        formatter.AppendFormattedText(Run("one ", FontStyle.Bold, BulletStatus.StartBullet, BulletStyle.Numbered), 12f);
        // EndBullet closes the list after the run's own formatting: bullets and numbering are
        // turned off and both indents go back to 0.
        formatter.AppendFormattedText(Run("two", FontStyle.Regular, BulletStatus.EndBullet), 12f);
        // No size is passed here, so the font is logged at 10. The default Bulleted style turns on
        // plain bullets instead of numbers.
        formatter.AppendFormattedText(Run(" more", FontStyle.Regular, BulletStatus.StartBullet));

        Assert.Equal(new[]
        {
            "font Regular 12", "back Yellow",
            "numbered True", "indent 24", "hanging 24", "font Bold 12", "back Yellow",
            // Leaving bold restyles the trailing space so typing after it is not bold.
            "font Regular 10", "font Regular 12", "back Yellow", "bullet False", "numbered False", "indent 0", "hanging 0",
            "bullet True", "indent 24", "hanging 24", "font Regular 10", "back Yellow",
        }, box.Formats);
        // The bullet changes insert line breaks. The list starts on a new line after "Intro ", and
        // closing it puts " more" on the next line.
        Assert.Equal("Intro \none two\n more", box.Text);
    }
}
