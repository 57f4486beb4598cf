/*
 * Exposes the begin-typing-here content carried by a document request.
 */
namespace TalraLio.Produce.Create.API.Document
{
    public interface IDocumentContent
    {
        IBeginTypingHereContent BeginTypingHereContent { get; }
    }
}
