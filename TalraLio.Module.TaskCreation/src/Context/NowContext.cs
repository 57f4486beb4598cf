/*
 * Tracks one task-editing session: a mode chosen once from the action and draft flag, the loaded
 * task, a page counter and whether time is being captured on the task. Load swaps the task, moves
 * time capture to it and merges files gathered before any task existed; Save, Close and Send pass
 * the current task to the mode, and page moves call the mode before adjusting Page. Subscribers to
 * TaskLoaded hear of every Load call.
 */
namespace TalraLio.Module.TaskCreation.Context
{
    #region Usings

    using System;
    using System.Collections.Generic;
    using Client.API.Model;
    using TalraLio.Client.Common.Infrastructure.Forms.FormFieldOptions;
    using Business;
    using TalraLio.Client.Models;
    using Models;
    using Modes;
    using Microsoft.Practices.Prism.Mvvm;
    using Properties;
    using System.Linq;
    using Microsoft.Practices.Prism.PubSubEvents;

    #endregion

    /// <inheritdoc cref="BindableBase" />
    /// <inheritdoc cref="INowContext" />
    public class NowContext : BindableBase, INowContext
    {
        #region Member Fields

        /// <summary>
        ///     Gets the Nows mode of operation or state of operation
        /// </summary>
        private readonly IInternalNowMode _mode;

        private ITaskViewModel _task;
        private ITaskViewModel _attachments;
        private int _page;
        /// <summary>
        /// True only between a StartTimeCapture on a task and the matching StopTimeCapture; guards
        /// against starting or stopping twice.
        /// </summary>
        private bool _capturingTime;
        private bool _workflowChanged;
        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of <see cref="NowContext" />
        /// </summary>
        /// <param name="action"><see cref="NowTaskAction"/></param>
        public NowContext(NowTaskAction action, bool isDraft)
        {
            _mode = SwitchMode(action, isDraft);
        }

        public event EventHandler<TaskUpdatedEventArgs> TaskLoaded;

        /// <summary>
        /// A create context counts as active before any task is loaded.
        /// </summary>
        public bool Active => Task != null || _mode.Creating;

        public bool WorkflowChanged
        {
            get => _workflowChanged;
            set => SetProperty(ref _workflowChanged, value);
        }

        #endregion

        #region INowContext Implementation

        /// <inheritdoc />
        /// <see cref="INowContext" />
        public ITaskViewModel Task
        {
            get
            {
                return _task;
            }
            private set
            {
                SetProperty(ref _task, value);
            }
            
        }

        public ITaskViewModel Attachments
        {
            get
            {
                return _attachments;
            }
            private set
            {
                SetProperty(ref _attachments, value);
            }
        }

        public Modes.INowMode Mode => _mode;

        public int Page
        {
            get => _page;
            private set => SetProperty(ref _page, value);
        }

        public FieldInfo RequestedBy
        {
            get;
            set;
        }

        /// <see cref="INowContext" />
        public void Load(ITaskViewModel task, bool startTimeCapture = true)
        {
            if (Task != task)
            {
                // Stopping runs before Task is replaced because StopTimeCapture acts on the
                // current Task, and it clears the flag so capture can then start on the new task.
                StopTimeCapture();

                if (task != null && startTimeCapture)
                {
                    StartTimeCapture(task);
                }

                Task = task;
            }

            // Files added while Attachments was a placeholder with no task are added to the newly
            // loaded task; for example, two files attached before Load(task) end up in task.Files.
            if (Attachments is AttachmentTaskViewModel && Task != null && Attachments != Task)
            {
                CopyAttachmentsToTask();
            }
            // With no task, Attachments becomes a new empty placeholder on each call; otherwise it
            // is the task itself.
            Attachments = Task ?? new AttachmentTaskViewModel();
            // Raised on every call, even when the task did not change.
            TaskLoaded?.Invoke(this,new TaskUpdatedEventArgs(Task));
        }

        /// <see cref="INowContext.StopTimeCapture"/>
        public void StopTimeCapture()
        {
            if (!_capturingTime) return;
            Task?.StopTimeCapture();
            _capturingTime = false;
        }

        public void Send()
        {
            _mode.Send(Task as IDraftTaskViewModel);
        }

        public void Save()
        {
            if (_capturingTime)
            {
                StopTimeCapture();
            }

            _mode.Close(Task, false, false);
        }

        /// <see cref="INowContext.Close"/>
        public void Close(bool forceClose)
        {
            if (_capturingTime)
            {
                StopTimeCapture();
            }
            // Reverts pending file edits before closing: newly created files are dropped and
            // deleted ones restored to UNCHANGED; ToList takes a snapshot so removing from
            // Task.Files does not disturb the loop.
            Task?.Files?.ToList()?.ForEach(x =>
            {
                if (x.Action == TaskFileAction.CREATED)
                    Task.Files.Remove(x);
                if (x.Action == TaskFileAction.DELETED)
                    x.Action = TaskFileAction.UNCHANGED;
            });
            // allowDiscard is always true here, so base modes skip saving when forceClose is set,
            // and the create mode deletes the task through SaveAndDelete.
            _mode.Close(Task, forceClose,true);
        }

        public void OnNextPage(ITaskParameters taskParameters)
        {
            // The mode runs first, so if it throws, Page stays unchanged.
            _mode.NextPage(_task, taskParameters);
            Page++;
        }

        public void OnBackPage(ITaskParameters taskParameters)
        {
            _mode.BackPage(_task, taskParameters);
            Page--;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Create ignores isDraft; any action other than Create, Open or OpenTriage makes the
        /// constructor throw NotImplementedException.
        /// </summary>
        private IInternalNowMode SwitchMode(NowTaskAction taskAction, bool isDraft)
        {
            switch (taskAction)
            {
                case NowTaskAction.Create:
                    return new CreateTaskMode();

                case NowTaskAction.Open:
                    return new OpenTaskMode(isDraft, false);
                case NowTaskAction.OpenTriage:
                    return new OpenTaskMode(isDraft , true);

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        ///     Copies the cached attachments to the task
        /// </summary>
        private void CopyAttachmentsToTask()
        {
            // Adds every cached file without checking whether the task already holds it.
            foreach (var file in Attachments.Files)
            {
                Task.Files.Add(file);
            }
        }

        private void StartTimeCapture(ITaskViewModel task)
        {
            if (!_capturingTime)
            {
                task.StartTimeCapture();
                _capturingTime = true;
            }
        }

        #endregion
    }

    public class TaskUpdatedEventArgs : EventArgs
    {
        /// <inheritdoc cref="ITaskViewModel" />
        /// <summary>
        ///     Gets the task associated with the action
        /// </summary>
        public ITaskViewModel Task { get; }

        /// <inheritdoc />
        /// <summary>
        ///     Initializes a new instance of <see cref="TaskUpdatedEventArgs" />
        /// </summary>
        /// <param name="task">The task to pass</param>
        public TaskUpdatedEventArgs(ITaskViewModel task)
        {
            Task = task;
        }
    }
}
