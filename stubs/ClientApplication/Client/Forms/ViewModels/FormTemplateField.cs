// Stand-in for the client application's FormTemplateField: the choice of form template for the
// author and work type.
using System;
using System.Collections.Generic;
using System.Linq;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class FormTemplateField : MultipleChoiceField<FormTemplateFormFieldOption>, IFormTemplateBaseFormField
    {
        private readonly IFormTemplateController _formTemplateController;
        private Guid _authorId;
        private WorkTypeFormFieldOption _workType;

        public FormTemplateField(IFormTemplateController formTemplateController)
            : base(ControlType.ComboBox, _ => Enumerable.Empty<FormTemplateFormFieldOption>())
        {
            _formTemplateController = formTemplateController;
        }

        public void SetAuthor(Guid authorId)
        {
            _authorId = authorId;
            RefreshTemplateList();
        }

        public void SetWorkType(WorkTypeFormFieldOption workType)
        {
            _workType = workType;
            RefreshTemplateList();
        }

        /// <summary>
        /// Lists the author's templates of the work type's form.
        /// </summary>
        public void RefreshTemplateList()
        {
            Items = _workType?.FormId == null
                ? new List<FormTemplateFormFieldOption>()
                : _formTemplateController.GetFormTemplateInfo(_authorId, _workType.Id, _workType.FormId.Value)
                    .Select(template => new FormTemplateFormFieldOption
                    {
                        Id = template.Id,
                        DisplayName = template.FormTemplateName,
                        FormTemplateRef = template
                    }).ToList();
            IsEnabled = Items.Any();
            FieldOptionsUpdated?.Invoke(this);
        }
    }
}
