/*
 * Builds task contexts from an action and draft flag, and validation contexts from a workflow
 * state.
 */
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Models;
using TalraLio.Module.TaskCreation.Models;

namespace TalraLio.Module.TaskCreation.Context
{
    public interface IContextFactory
    {
        INowContext Create(NowTaskAction action, bool isDraft);
        IValidationContext Create(IWorkflowStateViewModel state);
    }
}
