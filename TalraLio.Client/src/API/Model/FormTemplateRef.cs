using System;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A saved form template: a form's answers kept under a name for an author and work type.
    /// </summary>
    public class FormTemplateRef
    {
        public Guid Id { get; set; }

        public string FormTemplateName { get; set; }
    }
}
