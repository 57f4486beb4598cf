using System;

namespace TalraLio.Client.Common.Infrastructure.FormFieldOptions
{
    /// <summary>
    /// An option of a form field.
    /// </summary>
    public class FormFieldOption
    {
        public Guid Id { get; set; }

        public string DisplayName { get; set; }
    }
}
