using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Models;

namespace TalraLio.Client.Forms.Helpers.Deadline
{
    /// <summary>
    /// Keeps a deadline-managed task's deadline fields in step with its work type and workflow.
    /// </summary>
    public interface IDeadlineManagementWorker
    {
        /// <summary>
        /// True once the task was delivered (its deadline no longer applies).
        /// </summary>
        bool TaskDelivered { get; }

        /// <summary>
        /// Readies the deadline fields for a new task (creating) or an existing one.
        /// </summary>
        void Prepare(bool creating);

        void Disable();

        void SetTask(ITaskViewModel task);

        void WorkTypeSelected(WorkTypeFormFieldOption workType);

        /// <summary>
        /// Whether the deadline fields allow the task to move to the status.
        /// </summary>
        bool Validate(Status status);

        /// <summary>
        /// Writes the deadline fields into the task.
        /// </summary>
        void Save();

        void Close();
    }
}
