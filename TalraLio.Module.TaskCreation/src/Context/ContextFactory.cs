/*
 * Builds the two context objects the module uses: a task-editing context chosen by action and
 * draft flag, and a validation context over a workflow state.
 */
namespace TalraLio.Module.TaskCreation.Context
{
    using Client.Forms.Validation;
    using Client.Models;
    using Models;

    public class ContextFactory : IContextFactory
    {
        public INowContext Create(NowTaskAction action, bool isDraft)
        {
            return new NowContext(action, isDraft);
        }

        public IValidationContext Create(IWorkflowStateViewModel state)
        {
            return new ValidationContext(state);
        }
    }
}
