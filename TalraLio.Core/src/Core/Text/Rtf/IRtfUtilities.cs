/*
 * Extracts plain text from an RTF string.
 */
namespace TalraLio.Core.Text.Rtf
{
    public interface IRtfUtilities
    {
        string GetPlainText(string rtf);
    }
}
