// Stand-in for the client application's DeadlineManagementWorker: shows the deadline fields for
// deadline-managed work types and writes the requested deadline into the task.
using System;
using System.Linq;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Models;

namespace TalraLio.Client.Forms.Helpers.Deadline
{
    public class DeadlineManagementWorker : IDeadlineManagementWorker
    {
        private readonly IDeadlineFieldsViewModel _deadlineFields;
        private readonly IRequestedDeadlineSelectionViewModel _requestedDeadline;
        private readonly ISectionHeaderFieldViewModel _header;
        private ITaskViewModel _task;

        public DeadlineManagementWorker(FormFieldRegistry formFieldRegistry)
        {
            _deadlineFields = formFieldRegistry.Get<IDeadlineFieldsViewModel>();
            _requestedDeadline = formFieldRegistry.Get<IRequestedDeadlineSelectionViewModel>();
            _header = formFieldRegistry.Get<ISectionHeaderFieldViewModel>();
        }

        /// <summary>
        /// A task whose step offers no further state has been delivered.
        /// </summary>
        public bool TaskDelivered => _task?.WorkflowStep != null && !_task.WorkflowStep.AvailableStates.Any();

        public void Prepare(bool creating)
        {
            ShowFields(false);
        }

        public void Disable()
        {
            ShowFields(false);
        }

        public void SetTask(ITaskViewModel task)
        {
            _task = task;
            ShowFields(task.WorkType?.DeadlineManagement ?? false);
        }

        public void WorkTypeSelected(WorkTypeFormFieldOption workType)
        {
            ShowFields(workType.DeadlineManagement);
        }

        /// <summary>
        /// Shown deadline fields that are required must be filled in.
        /// </summary>
        public bool Validate(Status status)
        {
            return !_deadlineFields.Visible || !_deadlineFields.IsRequired || !string.IsNullOrEmpty(_deadlineFields.CurrentValue);
        }

        /// <summary>
        /// A requested deadline that reads as a date becomes the task's due date (UTC).
        /// </summary>
        public void Save()
        {
            if (_task != null && _requestedDeadline.Visible && DateTime.TryParse(_requestedDeadline.CurrentValue, out var requested))
            {
                _task.RequiredBy = requested.ToUniversalTime();
            }
        }

        public void Close()
        {
            _task = null;
        }

        private void ShowFields(bool show)
        {
            _deadlineFields.Visible = _requestedDeadline.Visible = _header.Visible = show;
        }
    }
}
