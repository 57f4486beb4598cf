using System.Drawing;

namespace TalraLio.Core.Text
{
    /// <summary>
    /// Pairs a run of text with the format it was appended with; the format is copied on
    /// construction so later edits to the caller's TextFormat do not change this run.
    /// </summary>
    public class FormattedText
    {
        public string Text { get; set; }
        public TextFormat TextFormat { get; private set; }

        public FormattedText()
        {

        }

        public FormattedText (string text, TextFormat textFormat)
        {
            Text = text;
            // Throws NullReferenceException when textFormat is null.
            TextFormat = textFormat.Clone();
        }
    }

    /// <summary>
    /// Per-run formatting; Clone is a shallow member copy, which is enough because every member is
    /// a value type.
    /// </summary>
    public class TextFormat : System.ICloneable
    {
        public FontStyle Style { get; set; }
        public BulletStatus BulletStatus { get; set; }
        public BulletStyle BulletStyle { get; set; }
        public Color HighlightColour { get; set; }

        // Summary:
        //     Creates a new TextFormat that is a copy of the current
        //     instance.
        //
        // Returns:
        //     A new TextFormat that is a Clone of this instance.
        public TextFormat Clone()
        {
            return new TextFormat
            {
                Style = Style,
                BulletStatus = BulletStatus,
                BulletStyle = BulletStyle,
                HighlightColour = HighlightColour
            };
        }
        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }
}
