// Stand-in for the client application's FormTemplateField: the choice of form template for the
// author and work type.
using System;
using System.Collections.Generic;
using System.Linq;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.ViewModels
{
    public class FormTemplateField : MultipleChoiceField<FormTemplateFormFieldOption>, IFormTemplateBaseFormField
    {
        private readonly IFormTemplateController _formTemplateController;
        private readonly ISession _session;
        private Guid _authorId;
        private WorkTypeFormFieldOption _workType;

        public FormTemplateField(IFormTemplateController formTemplateController, ISession session)
            : base(ControlType.ComboBox, _ => Enumerable.Empty<FormTemplateFormFieldOption>())
        {
            _formTemplateController = formTemplateController;
            _session = session;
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
        /// Lists the blank form, then the author's templates of the work type's form (Guid.Empty: the
        /// signed-in user's).
        /// </summary>
        public void RefreshTemplateList()
        {
            var authorId = _authorId == Guid.Empty ? _session.SessionInfo.UserInfo.UserId : _authorId;
            Items = _workType?.FormId == null
                ? new List<FormTemplateFormFieldOption>()
                : new[] { FormTemplate.Empty }.Concat(_formTemplateController.GetFormTemplateInfo(authorId, _workType.Id, _workType.FormId.Value))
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
