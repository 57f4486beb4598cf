/*
 * Abstracts the Create add-in as an awaited availability check plus the call that submits a
 * document request.
 */
using System.Threading.Tasks;

namespace TalraLio.Produce.Create.API.Document
{
    public interface ICreateAddInWrapper
    {
        Task<bool> AddInIsAvailable { get; }

        Task<bool> RequestDocument(IDocumentRequest documentRequest);
    }
}
