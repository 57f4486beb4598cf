/*
 * Collects the template, author, typist, profiling, content and launch choices for one document
 * request, and gives each request a new Guid. The constructor refuses null for all six arguments,
 * so these properties are never null afterwards. DMS and RequestSource can still be set after
 * construction. ToString writes one labelled line per part, for logging.
 */
using TalraLio.Produce.Create.API.DMS;
using System;
using System.Text;

namespace TalraLio.Produce.Create.API.Document
{
    public class DocumentRequest : IDocumentRequest
    {
        /// <summary>
        /// Created once per instance and never changed; GetRequestId returns it.
        /// </summary>
        private Guid _requestId;

        public IAuthorSelectionCriteria Author { get; private set; }

        public IDocumentContent Content { get; private set; }

        public IDMSData DMS { get; set; }

        public ILaunchOptions Launch { get; private set; }

        public IProfilingOptions Profiling { get; private set; }

        /// <summary>
        /// Defaults to "TalraLioCreate" unless a caller overrides it.
        /// </summary>
        public string RequestSource { get; set; } = "TalraLioCreate";

        public ITemplateSelectionCriteria Template { get; private set; }

        public IAuthorSelectionCriteria Typist { get; private set; }

        /// <summary>
        /// Each check throws ArgumentNullException without a parameter name, so the exception does
        /// not say which argument was null.
        /// </summary>
        public DocumentRequest(ITemplateSelectionCriteria templateSelectionCriteria, IAuthorSelectionCriteria authorSelectionCriteria, IAuthorSelectionCriteria typistSelectionCriteria, IProfilingOptions profilingOptions, IDocumentContent content, ILaunchOptions launchOptions)
        {
            if (templateSelectionCriteria == null)
                throw new ArgumentNullException();

            if (authorSelectionCriteria == null)
                throw new ArgumentNullException();

            if (typistSelectionCriteria == null)
                throw new ArgumentNullException();

            if (content == null)
                throw new ArgumentNullException();

            if (profilingOptions == null)
                throw new ArgumentNullException();

            if (launchOptions == null)
                throw new ArgumentNullException();

            _requestId = Guid.NewGuid();

            Author = authorSelectionCriteria;
            Launch = launchOptions;
            Profiling = profilingOptions;
            Template = templateSelectionCriteria;
            Content = content;
            Typist = typistSelectionCriteria;
        }

        public Guid GetRequestId()
        {
            return _requestId;
        }

        public override string ToString()
        {
            var builder = new StringBuilder();
            // Each part prints through its own ToString, so the detail depends on the implementing
            // types.
            builder.AppendLine(string.Format("Request Id: {0}", _requestId));
            builder.AppendLine(string.Format("Request Source: {0}", RequestSource));
            builder.AppendLine(string.Format("Author: {0}", Author));
            builder.AppendLine(string.Format("Typist: {0}", Typist));
            builder.AppendLine(string.Format("Profiling: {0}", Profiling));
            builder.AppendLine(string.Format("Template: {0}", Template));
            builder.AppendLine(string.Format("Launch: {0}", Launch));
            builder.AppendLine(string.Format("Content: {0}", Content));
            // DMS is the only part that may be null; in that case the line ends after the label.
            builder.AppendLine(string.Format("DMS: {0}", DMS?.ToString() ?? string.Empty));

            return builder.ToString();
        }
    }
}
