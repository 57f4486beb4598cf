/*
 * Turns login, open-task and new-task events into at most one Now task window. Login resolves the
 * window view. Both the open and create handlers stop early in two cases: when the enhanced-mode
 * setting is on, or when another task window is open. In those cases they only publish
 * NowTaskOpenedEvent. Otherwise they build task options, publish TaskWindowLoadEvent with a
 * NowTaskAction, show the window and publish NowTaskOpenedEvent. The window view is shared state
 * set only in OnLogin, so a LoggedInEvent must arrive before ShowTask, ShowActiveTask or
 * IsNowTaskOpen use it.
 */
using System;
using System.Linq;
using System.Windows;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction.Helpers;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Client.Infrastructure.Helpers;
using TalraLio.Client.Models;
using TalraLio.Client.Models.Helpers;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.Models;
using TalraLio.Module.TaskCreation.View;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;
using TalraLio.Now.Infrastructure.Helpers;
using Microsoft.Practices.Prism.PubSubEvents;
using Unity;

namespace TalraLio.Module.TaskCreation
{
    public class NowTaskManager : INowTaskManager, INowStandardWindowStateService
    {
        private readonly ILoggerService _logger;
        private readonly IEventAggregator _eventAggregator;
        private readonly ITaskService _taskService;
        private readonly IUserSettingsService _userSettingsService;
        /// <summary>
        /// Not readonly because OnLogin replaces it on every login; it stays null until the first
        /// LoggedInEvent.
        /// </summary>
        private ITaskWindowView _taskWindowView;
        private readonly ITaskViewModelFactory _taskViewModelFactory;
        private readonly ICurrentUserManager _currentUserManager;
        private readonly IErrorDispatcher _errorDispatcher;
        /// <summary>
        /// Wrapped in Lazy, so the helper is resolved on the first IsATaskOpen call, not when this
        /// manager is built.
        /// </summary>
        private readonly Lazy<ITaskWindowsStateHelper> _lazyTaskWindowsStateHelper;

        private readonly TalraLioApplication _clientApplication;
        private readonly IUnityContainer _container;
        private readonly ISession _session;

        public NowTaskManager(
            IUnityContainer container,
            ISession session,
            IEventAggregator eventAggregator,
            IThreadOptionProvider threadOptionProvider,
            ITaskViewModelFactory taskViewModelFactory,
            ICurrentUserManager currentUserManager,
            IClientApplication clientApplication,
            IErrorDispatcher errorDispatcher,
            Lazy<ITaskWindowsStateHelper> lazyTaskWindowStateHelper)
        {
            _eventAggregator = eventAggregator;
            _taskViewModelFactory = taskViewModelFactory;
            _currentUserManager = currentUserManager;
            _errorDispatcher = errorDispatcher;
            _lazyTaskWindowsStateHelper = lazyTaskWindowStateHelper;

            _container = container;
            _session = session;

            _clientApplication = clientApplication.Application;
            _logger = session.GetService<ILoggerService>();
            _taskService = session.GetService<ITaskService>();
            _userSettingsService = session.GetService<IUserSettingsService>();

            // All three subscriptions deliver on the thread option supplied as UserInterface, so
            // the handlers can touch the window view directly.
            eventAggregator.GetEvent<LoggedInEvent>().Subscribe(OnLogin, threadOptionProvider.UserInterface);
            // The true argument keeps the subscriber alive. The filter passes only Now tasks that
            // are not Archived. A null Task fails the type test, while a null Status makes the
            // second test pass.
            eventAggregator.GetEvent<OpenTaskEvent>()
                .Subscribe(OnOpenNowTask, threadOptionProvider.UserInterface, true,
                    args => args.Task?.TaskType == (int)TaskType.Now && (args.Task?.Status?.Id != PelriRo.DictationState.Archived));
            // Only new-task requests for TaskType.Now reach OnCreateTask.
            eventAggregator.GetEvent<NewTaskEvent>()
                .Subscribe(OnCreateTask, threadOptionProvider.UserInterface, true,
                    args => args.TaskType == TaskType.Now);
        }

        private void OnLogin(LoggedInEventArgs args)
        {
            // A fresh view is resolved on each login and replaces the earlier one.
            _taskWindowView = _container.Resolve<ITaskWindowView>();
        }

        private void OnOpenNowTask(OpenTaskEventArgs args)
        {
            // Stops early, without opening anything, when enhanced mode is on or another task
            // window is open; NowTaskOpenedEvent is still published.
            if (_userSettingsService.GetLocalSetting<bool>(UserSettingKeys.UseEnhancedNowMode) || IsATaskOpen())
            {
                _eventAggregator.GetEvent<NowTaskOpenedEvent>().Publish(new NowTaskOpenedEventArgs());
                return;
            }

            try
            {
                var task = args.Task;

                // Options supplied with the event win; otherwise they are fetched for the task's
                // type and author.
                var taskOptions = args.TaskOptions
                                  ?? _taskService.GetTaskOptions((TaskType) args.Task.TaskType, args.Task.Author);
                var taskFormModel = _taskViewModelFactory.Create(task, taskOptions);

                var taskAction = GetTaskAction(args.Task);

                // GetTaskAction never returns Create, so the draft test rests on a null view model
                // or Draft status. Because of short-circuiting, VerifyDeadlineState runs only for
                // non-draft tasks, and it notifies on its own failure.
                if (IsTaskCreationOrDraft(taskFormModel, taskAction) || VerifyDeadlineState(args.Task, taskFormModel))
                {
                    // OpenLocally is set before Update, so the refresh runs with the flag in
                    // place.
                    taskFormModel.OpenLocally = true;
                    taskFormModel.Update();

                    var loadEventArgs = new TaskWindowLoadEventArgs(_clientApplication, taskAction, taskFormModel,
                        taskOptions);
                    _eventAggregator.GetEvent<TaskWindowLoadEvent>().Publish(loadEventArgs);
                    ShowTask();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or loading the task is logged and turned into a user
                // notification plus NowTaskOpenedEvent.
                _logger.Error(ex, "Failed to open task");
                NotifyAndClose(NowError.TaskManagerFailedToOpen);
            }
        }

        /// <summary>
        /// Chooses Open when the task has a work type or a "BHFormInstanceId" attribute that parses
        /// as a Guid; anything else gives OpenTriage. For example, an empty WorkTypeId with the
        /// attribute value "abc" fails TryParse and yields OpenTriage.
        /// </summary>
        private NowTaskAction GetTaskAction(Task task)
        {
            var hasFormInstance = false;
            if (task.CustomAttributes.ContainsKey("BHFormInstanceId"))
            {
                hasFormInstance =
                    Guid.TryParse(task.CustomAttributes["BHFormInstanceId"],
                        out var formInstanceId);
            }

            if (task.WorkTypeId != Guid.Empty || hasFormInstance)
            {
                return NowTaskAction.Open;
            }

            return NowTaskAction.OpenTriage;
        }

        private bool IsTaskCreationOrDraft(ITaskViewModel task, NowTaskAction action)
        {
            // A null view model counts as creation, as does the Create action or Draft status.
            return task == null || action == NowTaskAction.Create || task.Status == PelriRo.DictationState.Draft;
        }

        /// <summary>
        /// Returns true when the task has no deadline entries. With entries, it also needs the view
        /// model's deadline state id to equal some entry's StateId. For example, entries with
        /// StateIds 1 and 2 and a view-model state id of 3 give false, an error log and a
        /// notification.
        /// </summary>
        private bool VerifyDeadlineState(Task task, ITaskViewModel taskViewModel)
        {
            var result = true;

            // ensure that when opening the task, at least one deadline exists and the DeadlineStateId is match otherwise allowing the task to open will break the task
            if (task.DeadlineInformation != null && task.DeadlineInformation.Any())
            {
                if (taskViewModel.DeadlineInformation == null ||
                    !task.DeadlineInformation.Any(x =>
                        x.StateId == taskViewModel.DeadlineInformation.DeadlineState.Id))
                {
                    result = false;
                    _logger.Error("Deadline state Id was not available for task. Please recall the task to reset the deadline.");
                    NotifyAndClose(NowError.DeadlineStateIdNotAvailableForTask);
                }
            }

            return result;
        }

        /// <summary>
        /// Only ApiException is caught here; other exceptions leave the handler.
        /// </summary>
        private void OnCreateTask(NewTaskEventArgs args)
        {
            try
            {
                if (_userSettingsService.GetLocalSetting<bool>(UserSettingKeys.UseEnhancedNowMode) || IsATaskOpen())
                {
                    _eventAggregator.GetEvent<NowTaskOpenedEvent>().Publish(new NowTaskOpenedEventArgs());
                    return;
                }

                // Users without permission get a notification and no window.
                if (!_currentUserManager.CanUserCreateNowTasks())
                {
                    NotifyAndClose(NowError.TaskManagerNotAllowed);
                    return;
                }

                TaskOptions taskOptions = null;
                // Options are fetched only when the CanUseNow bit is set in the role mask. For
                // example, a role without that bit gives 0 from the AND, so a null options value
                // goes into the load event.
                if ((_session.SessionInfo.UserInfo.UserRole & UserRoleMask.CanUseNow) != 0)
                {
                    taskOptions = _taskService.GetTaskOptions(TaskType.Now, _session.SessionInfo.UserInfo.UserId);
                }

                // Creation loads with a null view model, matching IsTaskCreationOrDraft's null
                // case.
                var loadEventArgs = new TaskWindowLoadEventArgs(_clientApplication, NowTaskAction.Create, null,
                    taskOptions);
                _eventAggregator.GetEvent<TaskWindowLoadEvent>().Publish(loadEventArgs);
                ShowTask();

                // Dropped items are forwarded only for the Now-specific args subtype with a
                // non-empty list; a null DropList makes the comparison false.
                if (args is NewNowTaskEventArgs nowArgs && nowArgs.DropList?.Count > 0)
                {
                    OutlookDropArgs outlookDropArgs = null;
                    // File contents are wrapped with the file names only when present; otherwise
                    // the attachment event carries null contents.
                    if (nowArgs.DropFileContents != null)
                    {
                        outlookDropArgs = new OutlookDropArgs
                        {
                            FileNames = nowArgs.DropList,
                            FileContents = nowArgs.DropFileContents
                        };
                    }

                    _eventAggregator.GetEvent<AttachmentEvent>().Publish(new AttachmentEventArgs
                    {
                        DropList = nowArgs.DropList,
                        DropFileContents = outlookDropArgs
                    });
                }
            }
            catch (ApiException ex)
            {
                _logger.Error(ex);
                // API failures go to the error dispatcher with the API error code and the
                // OpenNowTask action.
                _errorDispatcher.DispatchTaskError(null, ex.ErrorCode, TaskAction.OpenNowTask, null, null);
            }
        }

        private void ShowTask()
        {
            // The window is activated before it is shown, and then NowTaskOpenedEvent is
            // published, as on the other exit paths.
            _taskWindowView.Activate();
            _taskWindowView.Show();
            _eventAggregator.GetEvent<NowTaskOpenedEvent>().Publish(new NowTaskOpenedEventArgs());
        }

        private void ShowActiveTask()
        {
            // Does nothing for a hidden window. A visible one is restored to Normal state, whether
            // it was minimized or maximized, and brought forward.
            if (_taskWindowView.Visibility == Visibility.Visible)
            {
                _taskWindowView.WindowState = WindowState.Normal;
                _taskWindowView.Activate();
            }
        }

        private void NotifyAndClose(NowError messageType)
        {
            // Every error and early-exit path ends with the same NowTaskOpenedEvent that a
            // successful open publishes.
            _eventAggregator.GetEvent<NotificationEvent>().Publish(NowErrorLookup.GetNotification(messageType, "", null));
            _eventAggregator.GetEvent<NowTaskOpenedEvent>().Publish(new NowTaskOpenedEventArgs());
        }

        /// <summary>
        /// This is to be used to prevent new tasks from being created before the user acknowledges any open tasks
        /// Specifically useful in a Parser drop scenario for Outlook Integration
        /// </summary>
        /// <param name="raiseNotification">This will raise a notification to the user</param>
        public bool IsNowTaskOpen(bool raiseNotification = false)
        {
            // Visibility of the view is the only test; with raiseNotification the notice's
            // callback calls ShowActiveTask to bring the open window back.
            if (_taskWindowView.Visibility == Visibility.Visible)
            {
                if (raiseNotification)
                {
                    _eventAggregator.GetEvent<NotificationEvent>()
                        .Publish(NowErrorLookup.GetNotification(NowError.TaskManagerOldTaskOpen, "",
                            n => { ShowActiveTask(); }));
                }

                return true;
            }

            return false;
        }

        private bool IsATaskOpen()
        {
            // The helper is asked with ignoreStandardWindow set to true.
            if (_lazyTaskWindowsStateHelper.Value.IsATaskOpen(ignoreStandardWindow: true))
            {
                return true;
            }

            return false;
        }
    }
}
