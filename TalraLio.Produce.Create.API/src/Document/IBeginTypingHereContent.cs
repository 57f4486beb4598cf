/*
 * Text for the begin-typing-here content, with a flag saying whether it is rich text.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public interface IBeginTypingHereContent
    {
        string Text { get; set; }
        bool ContentIsRichText { get; set; }
    }
}
