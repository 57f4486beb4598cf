// Stand-in for the client application's FormFieldFactory: makes the task-detail fields, whose
// options come from the task service, and the fields of forms.
using System;
using System.Linq;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.UI.DatePicker.Interfaces;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.ViewModels;
using TalraLio.NetCommon;
using static TalraLio.NetCommon.Forms;

namespace TalraLio.Client.Forms.Factory
{
    public class FormFieldFactory : IFormFieldFactory
    {
        private readonly ISession _session;
        private TaskOptions _taskOptions;

        public FormFieldFactory(ISession session, IDatePicker datePicker, IFormTemplateController formTemplateController)
        {
            _session = session;
            WorktypeFormField = new MultipleChoiceField<WorkTypeFormFieldOption>(ControlType.ComboBox,
                author => Options(author).WorkTypes.Select(workType => new WorkTypeFormFieldOption
                {
                    Id = workType.Id,
                    DisplayName = workType.Name,
                    FormId = workType.FormId,
                    PriorityId = workType.PriorityId ?? Guid.Empty,
                    WorkflowId = workType.WorkflowId ?? Guid.Empty,
                    DeadlineManagement = workType.DeadlineManagement
                }));
            WorkFlowFormField = new MultipleChoiceField<WorkflowFormFieldOption>(ControlType.ComboBox,
                author => Options(author).Workflows.Select(workflow => new WorkflowFormFieldOption { Id = workflow.Id, DisplayName = workflow.Name }));
            PrioritiesFormField = new PrioritiesField(datePicker,
                author => Options(author).Priorities.Select(priority => new PriorityFormFieldOption
                {
                    Id = priority.Id,
                    DisplayName = priority.Priority.DisplayName,
                    EscalateType = (EscalateType)priority.Priority.EscalateType
                }));
            FormTemplateBaseField = new FormTemplateField(formTemplateController, session);
        }

        public IAuthorFormField AuthorFormField { get; } = new AuthorField();

        public ISingleItemFieldViewModel<string> AuthorDepartmentField { get; } = new SingleItemField(ControlType.ReadonlyField);

        public ISingleItemFieldViewModel<string> AuthorJobTitleField { get; } = new SingleItemField(ControlType.ReadonlyField);

        public IOfficeViewModel AuthorOfficeField { get; } = new OfficeField();

        public ISingleItemFieldViewModel<string> TaskTitleField { get; } = new SingleItemField(ControlType.TextBox);

        public IFormField RequestedByField { get; } = new FormField(ControlType.ReadonlyField);

        public IFormField SubmittedByField { get; } = new FormField(ControlType.ReadonlyField);

        public ISecretaryFormField OverrideSubmittedByField { get; } = new SecretaryField();

        public IMultipleChoiceFormField<WorkTypeFormFieldOption> WorktypeFormField { get; }

        public IMultipleChoiceFormField<WorkflowFormFieldOption> WorkFlowFormField { get; }

        public IPrioritiesFormField PrioritiesFormField { get; }

        public IEffortFieldViewModel EffortField { get; } = new EffortField();

        public IDeadlineFieldsViewModel DeadlineFields { get; } = new DeadlineFieldsField();

        public IRequestedDeadlineSelectionViewModel RequestedDeadlineField { get; } = new RequestedDeadlineField();

        public IFormTemplateBaseFormField FormTemplateBaseField { get; }

        public IFormField Create(ControlType controlType)
        {
            return new SingleItemField(controlType);
        }

        public void SetTaskOptions(TaskOptions taskOptions)
        {
            _taskOptions = taskOptions;
        }

        /// <summary>
        /// The author's options from the task service; for Guid.Empty, the options set here, or else
        /// the signed-in user's.
        /// </summary>
        private TaskOptions Options(Guid authorId)
        {
            if (authorId == Guid.Empty && _taskOptions != null)
            {
                return _taskOptions;
            }

            return _session.GetService<ITaskService>().GetTaskOptions(TaskType.Now,
                authorId == Guid.Empty ? _session.SessionInfo.UserInfo.UserId : authorId) ?? new TaskOptions();
        }
    }
}
