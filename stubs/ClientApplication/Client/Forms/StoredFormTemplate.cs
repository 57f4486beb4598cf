// Stand-in for the client application's StoredFormTemplate: a form template as the server keeps it.
using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Forms
{
    /// <summary>
    /// A form template: its answers, kept for an author, work type and form.
    /// </summary>
    public class StoredFormTemplate
    {
        public FormTemplateRef Reference { get; set; }

        public Guid AuthorId { get; set; }

        public Guid WorkTypeId { get; set; }

        public Guid FormId { get; set; }

        public IDictionary<string, string> Answers { get; set; }
    }
}
