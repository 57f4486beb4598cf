using System;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The choice of form template, listing the author's templates for the work type.
    /// </summary>
    public interface IFormTemplateBaseFormField : IMultipleChoiceFormField<FormTemplateFormFieldOption>
    {
        void RefreshTemplateList();

        void SetAuthor(Guid authorId);

        void SetWorkType(WorkTypeFormFieldOption workType);
    }
}
