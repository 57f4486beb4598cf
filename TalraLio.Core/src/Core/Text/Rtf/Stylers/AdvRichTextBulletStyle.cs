/*
 * Bullet number styles, spaced in steps of 256: 0, 256, 512, 768 and 1024.
 */
namespace TalraLio.Core.Text.Rtf.Stylers
{
    public enum AdvRichTextBulletStyle
    {
        RightParenthesis = 0,
        DoubleParenthesis = 256,
        Period = 512,
        Plain = 768,
        NoNumber = 1024,
    }
}
