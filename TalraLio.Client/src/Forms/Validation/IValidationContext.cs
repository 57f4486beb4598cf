using TalraLio.Client.Models;

namespace TalraLio.Client.Forms.Validation
{
    /// <summary>
    /// What a page is validated for.
    /// </summary>
    public interface IValidationContext
    {
        /// <summary>
        /// The workflow state the task is being moved to; null when none is chosen.
        /// </summary>
        IWorkflowStateViewModel SelectedWorkflowState { get; }

        /// <summary>
        /// Set by the form's validation when a required field is empty.
        /// </summary>
        bool RequiredFieldMissing { get; set; }
    }
}
