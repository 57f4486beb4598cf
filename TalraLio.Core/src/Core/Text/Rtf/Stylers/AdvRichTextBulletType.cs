/*
 * Bullet kinds numbered from 1: normal, number, letters and roman numerals.
 */
namespace TalraLio.Core.Text.Rtf.Stylers
{
    public enum AdvRichTextBulletType
    {
        Normal = 1,
        Number,
        LowerCaseLetter,
        UpperCaseLetter,

        LowerCaseRoman,

        UpperCaseRoman
    }
}
