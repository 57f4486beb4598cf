/*
 * Declares where form fields come from: one property for each task-detail field, Create for a
 * field of a given control type, and SetTaskOptions to supply the options that the task-detail
 * fields offer.
 */
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Client.Forms.Factory.Interfaces
{
    /// <summary>
    /// Makes form fields: the task-detail fields, and fields of a control type.
    /// </summary>
    public interface IFormFieldFactory
    {
        IAuthorFormField AuthorFormField { get; }

        ISingleItemFieldViewModel<string> AuthorDepartmentField { get; }

        ISingleItemFieldViewModel<string> AuthorJobTitleField { get; }

        IOfficeViewModel AuthorOfficeField { get; }

        ISingleItemFieldViewModel<string> TaskTitleField { get; }

        IFormField RequestedByField { get; }

        IFormField SubmittedByField { get; }

        /// <summary>
        /// Typed as the secretary field, which names who submits a task for its author and has its
        /// own user search, unlike the plain SubmittedByField above.
        /// </summary>
        ISecretaryFormField OverrideSubmittedByField { get; }

        IMultipleChoiceFormField<WorkTypeFormFieldOption> WorktypeFormField { get; }

        IMultipleChoiceFormField<WorkflowFormFieldOption> WorkFlowFormField { get; }

        /// <summary>
        /// Also implements IPriorityDeadlineField, the type under which deadline management finds
        /// the field that sets priority and due date.
        /// </summary>
        IPrioritiesFormField PrioritiesFormField { get; }

        IEffortFieldViewModel EffortField { get; }

        IDeadlineFieldsViewModel DeadlineFields { get; }

        IRequestedDeadlineSelectionViewModel RequestedDeadlineField { get; }

        IFormTemplateBaseFormField FormTemplateBaseField { get; }

        IFormField Create(NetCommon.Forms.ControlType controlType);

        /// <summary>
        /// The options the task-detail fields offer.
        /// </summary>
        void SetTaskOptions(TaskOptions taskOptions);
    }
}
