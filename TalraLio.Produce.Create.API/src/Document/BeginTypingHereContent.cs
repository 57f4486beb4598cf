/*
 * Holds a text string, which starts empty, and a flag saying whether that text is rich text.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public class BeginTypingHereContent : IBeginTypingHereContent
    {
        public string Text { get; set; } = string.Empty;
        public bool ContentIsRichText { get; set; }
    }
}
