/*
 * Single entry point that accepts a document request and reports its outcome asynchronously.
 */
using System.Threading.Tasks;

namespace TalraLio.Produce.Create.API.Document
{
    public interface IDocumentService
    {
        Task<bool> RequestDocument(IDocumentRequest documentRequest);
    }
}
