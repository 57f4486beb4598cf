// Stand-in for the client application's FormTemplateStore: the form templates, which the server keeps; here they are kept in memory for the process.
using System;
using System.Collections.Generic;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Forms
{
    public static class FormTemplateStore
    {
        public static List<StoredFormTemplate> Templates { get; } = new List<StoredFormTemplate>();
    }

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
