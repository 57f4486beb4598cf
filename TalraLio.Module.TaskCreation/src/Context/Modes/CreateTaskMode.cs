/*
 * Defines the mode for a new task: it always needs the detail page, skips triage, and counts as
 * creating a draft. Closing either discards through SaveAndDelete or saves through the base class,
 * sending delegates to the draft task, and moving to the next page copies the submitter from the
 * task parameters onto the task.
 */
namespace TalraLio.Module.TaskCreation.Context.Modes
{
    #region Usings

    using System;
    using Client.API.Model;
    using Business;
    using Client.Models;
    using Now.Infrastructure;
    using Properties;

    #endregion

    /// <inheritdoc />
    /// <inheritdoc cref="IInternalNowMode" />
    /// <summary>
    ///     Represents the Nows mode of operation for creating new Nows
    /// </summary>
    public class CreateTaskMode : BaseNowMode
    {
        #region Constructors

        /// <summary>
        ///     Initializes a new instance of <see cref="CreateTaskMode" />
        /// </summary>
        public CreateTaskMode()
        {
            RequiresDetail = true;
            RequiresTriage = false;
            Creating = true;
            Draft = true;
        }

        /// <summary>
        /// forceClose is ignored here: allowDiscard alone picks between SaveAndDelete and a plain
        /// save through the base class with both flags false.
        /// </summary>
        public override void Close(ITaskViewModel task, bool forceClose = false, bool allowDiscard = false)
        {
            try
            {
                if (allowDiscard)
                {
                    task?.SaveAndDelete();
                }
                else
                {
                    base.Close(task);
                }
            }
            catch (NowErrorException)
            {
                // Errors already wrapped by the base save, tagged FailedToSave, pass through
                // unchanged instead of being rewrapped as CancellationFailed.
                throw;
            }
            catch (Exception ex)
            {
                // Anything else, including the ArgumentNullException the base raises for a null
                // task when not discarding, becomes CancellationFailed.
                throw new NowErrorException(NowError.CancellationFailed, ex, "Failed to save changes to Task - " + task?.Title);
            }
        }

        public override void Send(IDraftTaskViewModel task)
        {
            if (task == null)
            {
                throw new ArgumentNullException();
            }
            task.Send();
        }

        public override void NextPage(ITaskViewModel taskViewModel, ITaskParameters taskParameters)
        {
            if (taskParameters == null)
            {
                throw new ArgumentNullException(nameof(taskParameters));
            }

            if (taskViewModel == null)
            {
                throw new ArgumentNullException(nameof(taskViewModel));
            }

            UpdateSubmittedBy(taskViewModel, taskParameters);
        }

        public override string VersionErrorText => Resources.FormComponentVersionInCompatibleErrorWhileCreating;

        protected void UpdateSubmittedBy(ITaskViewModel task, ITaskParameters parameters)
        {
            // Assigns only when the values differ, so an equal submitter is left untouched.
            if (task.SubmittedBy != parameters.SubmittedBy)
            {
                task.SubmittedBy = parameters.SubmittedBy;
            }
        }

        #endregion
    }
}
