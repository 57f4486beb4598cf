namespace TalraLio.Client.API.Model
{
    public static class FormTemplate
    {
        /// <summary>
        /// The blank form: applying it clears the answers.
        /// </summary>
        public static readonly FormTemplateRef Empty = new FormTemplateRef { FormTemplateName = "Use Blank Form" };
    }
}
