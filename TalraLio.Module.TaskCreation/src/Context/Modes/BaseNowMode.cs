/*
 * Provides the shared base for task modes: four bindable flags that subclasses fix in their
 * constructors and that raise change notifications through SetProperty, a close step that saves
 * the task unless both force and discard are requested, and empty Send and page-navigation hooks
 * that subclasses override where they act. A context holds one mode and routes its save, close,
 * send and page calls into it.
 */
namespace TalraLio.Module.TaskCreation.Context.Modes
{
    #region Usings

    using System;
    using Client.API.Model;
    using Business;
    using Client.Models;
    using Microsoft.Practices.Prism.Mvvm;
    using Now.Infrastructure;

    #endregion

    /// <inheritdoc />
    /// <inheritdoc cref="IInternalNowMode" />
    public abstract class BaseNowMode : BindableBase, IInternalNowMode
    {
        private bool _requiresDetail;
        private bool _requiresTriage;
        private bool _creating;
        private bool _draft;

        public bool RequiresDetail
        {
            get => _requiresDetail;
            protected set => this.SetProperty(ref _requiresDetail, value);
        }

        public bool RequiresTriage
        {
            get => _requiresTriage;
            protected set => this.SetProperty(ref _requiresTriage, value);
        }

        public bool Creating
        {
            get => _creating;
            protected set => this.SetProperty(ref _creating, value);
        }
        public bool Draft
        {
            get => _draft;
            protected set => this.SetProperty(ref _draft, value);
        }

        /// <summary>
        /// Null here; modes that report a version-incompatibility message override it with their
        /// own resource text.
        /// </summary>
        public virtual string VersionErrorText => null;

        /// <see cref="IInternalNowMode" />
        public virtual void Close(ITaskViewModel task, bool forceClose = false, bool allowDiscard = false)
        {
            if (task == null)
            {
                throw new ArgumentNullException(nameof(task));
            }

            // Forced discard means nothing is saved, so the method ends before the save; with only
            // one of the two flags set the task is still saved.
            if (forceClose && allowDiscard)
            {
                return;
            }

            try
            {
                task.SaveChanges();
            }
            catch (Exception ex)
            {
                // Any save failure is rethrown as a NowErrorException tagged FailedToSave, keeping
                // the original as the inner exception.
                throw new NowErrorException(NowError.FailedToSave, ex, "Failed to save changes to Task - " + task?.Title);
            }
        }

        public virtual void Send(IDraftTaskViewModel task)
        {
        }

        public virtual void NextPage(ITaskViewModel taskViewModel, ITaskParameters taskParameters)
        {
        }

        public virtual void BackPage(ITaskViewModel taskViewModel, ITaskParameters taskParameters)
        {

        }
    }
}
