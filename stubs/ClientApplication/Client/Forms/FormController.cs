// Stand-in for the client application's FormController: makes the current form from its definition
// (through the form data provider) and the task's answers, validates it, and keeps form templates
// in the template store.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Forms.ViewModels;
using TalraLio.Common.Threading;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms
{
    public class FormController : IFormController
    {
        private readonly IFormDataProvider _formDataProvider;
        private readonly IFormFieldFactory _formFieldFactory;
        private readonly object _formLock = new object();
        private Dictionary<IFormField, string> _answerFields = new Dictionary<IFormField, string>();
        private Guid _formId;

        public FormController(IFormDataProvider formDataProvider, IFormFieldFactory formFieldFactory)
        {
            _formDataProvider = formDataProvider;
            _formFieldFactory = formFieldFactory;
        }

        public EventHandler<IFormViewModel> OnFormCreated { get; set; }

        public bool Modified => _answerFields.Keys.Any(answerField => answerField.IsDirty);

        /// <summary>
        /// A section for each section of the form's pages, with a field for each control, filled in
        /// from the custom attribute the control names, or with its default value.
        /// </summary>
        public Task<IFormViewModel> CreateFormAsync(Guid formId, ICancellationToken cancellationToken,
            IDictionary<string, string> customAttributes, bool isReadOnly, bool isFormInstanceId)
        {
            var token = (cancellationToken as TalraLio.Common.Threading.CancellationToken)?.Token ?? System.Threading.CancellationToken.None;
            return Task.Run(() =>
            {
                var form = isFormInstanceId
                    ? _formDataProvider.GetFormInstanceDefinition(formId)
                    : _formDataProvider.GetFormDefinition(formId);
                token.ThrowIfCancellationRequested();

                var answerFields = new Dictionary<IFormField, string>();
                var sections = new ObservableCollection<ISectionViewModel>();
                foreach (var formSection in form.Pages.Where(page => !page.Deleted).OrderBy(page => page.Order)
                             .SelectMany(page => page.Sections.Where(section => !section.Deleted).OrderBy(section => section.Order)))
                {
                    var section = new SectionViewModel { Name = formSection.Name };
                    foreach (var control in formSection.ControlContainers.SelectMany(container => container.Controls)
                                 .Where(control => !control.Deleted).OrderBy(control => control.Order))
                    {
                        var field = _formFieldFactory.Create((ControlType)control.Type);
                        field.FieldName = control.DisplayName;
                        field.AutomationId = control.CustomAttributeName;
                        field.ControlIndex = control.Order;
                        field.IsRequired = control.Required;
                        field.Visible = control.Visible;
                        field.IsReadOnly = isReadOnly;
                        field.DefaultValue = customAttributes != null && control.CustomAttributeName != null &&
                                             customAttributes.TryGetValue(control.CustomAttributeName, out var answer)
                            ? answer
                            : control.DefaultValue;
                        field.SetDefaultIfNecessary(true);
                        field.AcceptPendingChanges();
                        section.FormFields.Add(field);
                        if (control.CustomAttributeName != null)
                        {
                            answerFields[field] = control.CustomAttributeName;
                        }
                    }

                    sections.Add(section);
                }

                IFormViewModel formViewModel = new FormViewModel(sections, sections.Count == 0 ? "The form has no sections." : null);
                lock (_formLock)
                {
                    // A load cancelled by a newer one leaves the form to the newer load.
                    token.ThrowIfCancellationRequested();
                    _formId = form.Id;
                    _answerFields = answerFields;
                    OnFormCreated?.Invoke(this, formViewModel);
                }

                return formViewModel;
            }, token);
        }

        public IDictionary<string, string> GetFormData()
        {
            return _answerFields.ToDictionary(field => field.Value, field => field.Key.CurrentValue);
        }

        /// <summary>
        /// Fails when a visible required field is empty.
        /// </summary>
        public bool ValidateCurrentForm(IValidationContext validationContext)
        {
            validationContext.RequiredFieldMissing = _answerFields.Keys.Any(field =>
                field.Visible && field.IsRequired && string.IsNullOrEmpty(field.CurrentValue));
            return !validationContext.RequiredFieldMissing;
        }

        public void SetFocus()
        {
            var first = _answerFields.Keys.FirstOrDefault(field => field.Visible && field.IsEnabled && !field.IsReadOnly);
            if (first != null)
            {
                first.IsFocused = true;
            }
        }

        /// <summary>
        /// Keeps the answers under the name, replacing a template of the same name.
        /// </summary>
        public void SaveFormTemplate(string formTemplateName, Guid authorId, Guid workTypeId)
        {
            lock (FormTemplateStore.Templates)
            {
                FormTemplateStore.Templates.RemoveAll(template => Matches(template, formTemplateName, authorId, workTypeId));
                FormTemplateStore.Templates.Add(new StoredFormTemplate
                {
                    Reference = new FormTemplateRef { Id = Guid.NewGuid(), FormTemplateName = formTemplateName },
                    AuthorId = authorId,
                    WorkTypeId = workTypeId,
                    FormId = _formId,
                    Answers = GetFormData()
                });
            }
        }

        public bool IsFormTemplateNameAvailable(string formTemplateName, Guid authorId, Guid workTypeId)
        {
            lock (FormTemplateStore.Templates)
            {
                return !FormTemplateStore.Templates.Any(template => Matches(template, formTemplateName, authorId, workTypeId));
            }
        }

        /// <summary>
        /// Puts the template's answers in the form; a field the template gives no answer (every field,
        /// for the empty template) gets its default value: the form's default, or the opened task's own
        /// answer. A template that no longer exists throws ApiException (FormTemplateRefOutOfDate).
        /// </summary>
        public void ApplyFormTemplate(FormTemplateRef formTemplate)
        {
            IDictionary<string, string> answers = new Dictionary<string, string>();
            if (formTemplate != FormTemplate.Empty)
            {
                lock (FormTemplateStore.Templates)
                {
                    answers = FormTemplateStore.Templates.FirstOrDefault(template => template.Reference.Id == formTemplate.Id)?.Answers
                              ?? throw new ApiException("The form template no longer exists.") { ErrorCode = ErrorCode.FormTemplateRefOutOfDate };
                }
            }

            foreach (var field in _answerFields)
            {
                field.Key.CurrentValue = answers.TryGetValue(field.Value, out var answer) ? answer : field.Key.DefaultValue;
            }
        }

        private bool Matches(StoredFormTemplate template, string formTemplateName, Guid authorId, Guid workTypeId)
        {
            return template.AuthorId == authorId && template.WorkTypeId == workTypeId && template.FormId == _formId &&
                   string.Equals(template.Reference.FormTemplateName, formTemplateName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
