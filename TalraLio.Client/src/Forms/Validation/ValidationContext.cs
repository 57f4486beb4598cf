/*
 * Holds what one validation pass needs: the workflow state chosen for the task, fixed at
 * construction, and a flag that the form's validation sets.
 */
using TalraLio.Client.Models;

namespace TalraLio.Client.Forms.Validation
{
    public class ValidationContext : IValidationContext
    {
        public ValidationContext(IWorkflowStateViewModel selectedWorkflowState)
        {
            SelectedWorkflowState = selectedWorkflowState;
        }

        public IWorkflowStateViewModel SelectedWorkflowState { get; }

        public bool RequiredFieldMissing { get; set; }
    }
}
