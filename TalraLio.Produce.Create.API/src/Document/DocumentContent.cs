/*
 * Holds one begin-typing-here content object, set only by the constructor; null is not rejected.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public class DocumentContent : IDocumentContent
    {
        public IBeginTypingHereContent BeginTypingHereContent { get; private set; }

        public DocumentContent(IBeginTypingHereContent beginTypingHereContent)
        {
            this.BeginTypingHereContent = beginTypingHereContent;
        }
    }
}
