/*
 * Bundles everything one document request carries: source, author, typist, launch, profiling,
 * template, content and DMS data. Only RequestSource and DMS can be reassigned.
 */
using TalraLio.Produce.Create.API.DMS;
using System;

namespace TalraLio.Produce.Create.API.Document
{
    public interface IDocumentRequest
    {
        string RequestSource { get; set; }
        IAuthorSelectionCriteria Author { get; }
        ILaunchOptions Launch { get; }
        IProfilingOptions Profiling { get; }
        ITemplateSelectionCriteria Template { get; }
        IAuthorSelectionCriteria Typist { get; }
        IDMSData DMS { get; set; }
        IDocumentContent Content { get; }

        Guid GetRequestId();
    }
}
