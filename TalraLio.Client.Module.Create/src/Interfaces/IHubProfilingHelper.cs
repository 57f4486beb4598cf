/*
 * Contract for copying a task's profiling data onto a document request, plus a DMSProfilingHelper
 * flag.
 */
using TalraLio.Client.Models;
using TalraLio.Produce.Create.API.Document;

namespace TalraLio.Client.Module.Create.Interfaces
{
    public interface IHubProfilingHelper
    {
        void UpdateDocumentRequest(ITaskViewModel taskViewModel, IDocumentRequest documentRequest);

        bool DMSProfilingHelper { get; }
    }
}
