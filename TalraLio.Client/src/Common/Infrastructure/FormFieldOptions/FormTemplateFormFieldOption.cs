using TalraLio.Client.API.Model;

namespace TalraLio.Client.Common.Infrastructure.FormFieldOptions
{
    /// <summary>
    /// A form template as the form template field offers it.
    /// </summary>
    public class FormTemplateFormFieldOption : FormFieldOption
    {
        /// <summary>
        /// FormTemplate.Empty for the blank form.
        /// </summary>
        public FormTemplateRef FormTemplateRef { get; set; }
    }
}
