/*
 * A toolbar view model that exposes a command for starting a new Now task. On login, and through
 * the dispatcher on every rights change, the user manager's check sets both the public
 * CanCreateNowTask and a private flag that drives the command's CanExecute. A disable-feature
 * event can then switch the command off on its own, but only while creation is permitted. Session
 * connection changes record whether the client is offline. Running the command checks rights
 * again, blocks non-author users while offline, and otherwise publishes a NewTaskEvent. Errors are
 * published as notifications carrying the error title.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Common.Presentation;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;
using TalraLio.Now.Infrastructure.Helpers;
using TalraLio.Now.Infrastructure.Properties;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;

#endregion

namespace TalraLio.Module.TaskCreation.ViewModel
{
    /// <summary>
    ///     A view model for the now toolbar.
    /// </summary>
    public class NowToolbarViewModel : BindableBase, INowToolbarViewModel
    {
        #region Fields

        private readonly ISession _session;
        private readonly ICurrentUserManager _currentUserManager;
        private readonly IEventAggregator _eventAggregator;
        private DelegateCommand _createNowTaskCommand;
        private readonly IApplicationDispatcherWrapper _applicationDispatcherWrapper;
        private bool _canCreateNowTask;
        private bool _createTaskEnabled;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the NowToolbarViewModel class.
        /// </summary>
        /// <param name="session"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="threadOptionProvider"></param>
        /// <param name="currentUserManager"></param>
        /// <param name="applicationDispatcherWrapper"></param>
        public NowToolbarViewModel(ISession session, IEventAggregator eventAggregator,
                                   IThreadOptionProvider threadOptionProvider,
                                   ICurrentUserManager currentUserManager,
                                   IApplicationDispatcherWrapper applicationDispatcherWrapper)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            if (eventAggregator == null)
                throw new ArgumentNullException("eventAggregator");
            if (threadOptionProvider == null)
                throw new ArgumentNullException("threadOptionProvider");
            if (currentUserManager == null)
                throw new ArgumentNullException("currentUserManager");
            if (applicationDispatcherWrapper == null)
                throw new ArgumentNullException("applicationDispatcherWrapper");

            _session = session;
            _eventAggregator = eventAggregator;
            _currentUserManager = currentUserManager;
            _applicationDispatcherWrapper = applicationDispatcherWrapper;

            _session.GetService<IUserRightService>().RightsModified += UserRightService_RightsModified;

            // Both event handlers run on the thread option given by
            // threadOptionProvider.UserInterface.
            _eventAggregator.GetEvent<LoggedInEvent>().Subscribe(x => OnLoggedIn(), threadOptionProvider.UserInterface);
            _eventAggregator.GetEvent<DisableClientFeatureEvent>().Subscribe(OnDisableClientFeature, threadOptionProvider.UserInterface);

            // Only the Disconnected status sets the flag to true; any other status clears it.
            session.ConnectionStatusChanged += (sender, args) => SetIsDisconnectedStatus(args.ConnectionStatus == ConnectionStatus.Disconnected);
        }

        #endregion

        #region Event Handlers

        private void UserRightService_RightsModified(object sender)
        {
            // Routes the update through the dispatcher wrapper, so the command state and its
            // CanExecuteChanged are raised there.
            _applicationDispatcherWrapper.Invoke(SetNowTaskCreationRight);
        }

        private void OnDisableClientFeature(DisableClientFeatureEventArgs e)
        {
            // While creation is not permitted, this does nothing, so the command stays disabled.
            // Otherwise the command is disabled when the features include NowTaskCreation, and
            // enabled again when they do not.
            if (CanCreateNowTask)
                CreateNowTaskEnabled = !e.Features.HasFlag(ClientFeatures.NowTaskCreation);
        }

        private void OnLoggedIn()
        {
            // True only when every bit of the Author role is present in the user's role.
            IsAuthorMode = (_session.SessionInfo.UserInfo.UserRole & UserRole.Author) == UserRole.Author;

            SetNowTaskCreationRight();
        }

        private void SetNowTaskCreationRight()
        {
            // A single check sets both values. CanCreateNowTask raises PropertyChanged only when
            // it actually changes, while setting CreateNowTaskEnabled always raises
            // CanExecuteChanged.
            CreateNowTaskEnabled = CanCreateNowTask = _currentUserManager.CanUserCreateNowTasks();
        }
        #endregion
    
        #region Private Methods

        private void SetIsDisconnectedStatus(bool isDisconnected)
        {
            // IsDisconnected is a plain auto-property, so binding targets get no change
            // notification from it.
            IsDisconnected = isDisconnected;
        }

        #endregion

        #region Properties

        public bool IsAuthorMode { get; private set; }

        public bool IsDisconnected { get; set; }

        public bool CanCreateNowTask
        {
            get { return _canCreateNowTask; }
            set
            {
                if (_canCreateNowTask != value)
                {
                    _canCreateNowTask = value;
                    OnPropertyChanged(() => CanCreateNowTask);
                }
            }
        }

        /// <summary>
        /// Kept apart from CanCreateNowTask so that a feature disable can turn off the command
        /// without changing the reported right.
        /// </summary>
        private bool CreateNowTaskEnabled
        {
            get { return _createTaskEnabled; }
            set
            {
                // Reading CreateNowTaskCommand creates the command if it does not exist yet, so
                // that CanExecuteChanged can be raised on it.
                _createTaskEnabled = value;
                ((DelegateCommand)CreateNowTaskCommand).RaiseCanExecuteChanged();
            }
        }
        #endregion

        #region Create New Task Commands

        /// <summary>
        ///     Gets the create now task command.
        /// </summary>
        public ICommand CreateNowTaskCommand
        {
            // Created once, on first use. Its CanExecute reads CreateNowTaskEnabled each time it
            // is asked.
            get { return _createNowTaskCommand ?? (_createNowTaskCommand = new DelegateCommand(CreateNowTask, () => CreateNowTaskEnabled)); }
        }

        private void CreateNowTask()
        {
            // Checks the right again when the command runs instead of relying on the cached flag.
            // A failed check produces a NotAuthorised notification.
            if (_currentUserManager.CanUserCreateNowTasks())
            {
                // Users who are not authors cannot start a task while offline. They get a
                // NoAuthorMode notification, and no event is published.
                if (IsDisconnected && !IsAuthorMode)
                {
                    RaiseNotification(NowErrorLookup.GetNotification(NowError.NoAuthorMode));
                    return;
                }
                // Publishes a Now task with an empty drop list and empty file contents, because a
                // task started from the toolbar has no dropped files.
                _eventAggregator.GetEvent<NewTaskEvent>().
                    Publish(new NewNowTaskEventArgs { TaskType = TaskType.Now, DropList = new List<string>(), DropFileContents = new List<MemoryStream>() });
            }
            else
                RaiseNotification(NowErrorLookup.GetNotification(NowError.NotAuthorised));
        }

        private void RaiseNotification(INotification notification)
        {
            // Sets the title on the notification object it was given, then publishes that same
            // object.
            notification.Title = Resources.ErrorTitle;
            _eventAggregator.GetEvent<NotificationEvent>().Publish(notification);
        }

        #endregion
    }
}
