using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TalraLio.Client.API.Model;
using TalraLio.Client.Forms.Validation;
using TalraLio.Common.Threading;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// Makes the current form and works on it: validation, answers, form templates.
    /// </summary>
    public interface IFormController
    {
        /// <summary>
        /// Called with each form that CreateFormAsync made, before its task completes.
        /// </summary>
        EventHandler<IFormViewModel> OnFormCreated { get; set; }

        /// <summary>
        /// True when an answer of the current form changed.
        /// </summary>
        bool Modified { get; }

        /// <summary>
        /// Makes the form (or, with isFormInstanceId, the form of a saved instance) with the answers
        /// in the task's custom attributes.
        /// </summary>
        Task<IFormViewModel> CreateFormAsync(Guid formId, ICancellationToken cancellationToken,
            IDictionary<string, string> customAttributes, bool isReadOnly, bool isFormInstanceId);

        /// <summary>
        /// The current form's answers, keyed as the task's custom attributes.
        /// </summary>
        IDictionary<string, string> GetFormData();

        bool ValidateCurrentForm(IValidationContext validationContext);

        void SetFocus();

        void SaveFormTemplate(string formTemplateName, Guid authorId, Guid workTypeId);

        bool IsFormTemplateNameAvailable(string formTemplateName, Guid authorId, Guid workTypeId);

        void ApplyFormTemplate(FormTemplateRef formTemplate);
    }
}
