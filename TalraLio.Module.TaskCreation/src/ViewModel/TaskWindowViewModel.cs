/*
 * Runs one reusable task window through a sequence of pages, from first load to send, save or
 * discard. Loading starts when TaskWindowLoadEvent arrives: a fresh context is built through the
 * factory, the task is loaded into it, the workflow states are filled in and the window is
 * positioned and shown. Next validates the current page and then runs LoadNextPage on the injected
 * TaskScheduler, creating the task on the first advance and sending and saving on the last page.
 * Back steps back, or discards on the first page. CloseWindow resets the shared context and page
 * controller, hides the view and disposes the subscriptions made for that load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Forms;
using TalraLio.Client.Common.Infrastructure.Forms.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Infrastructure.Commands;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Client.Infrastructure.Helpers;
using TalraLio.Client.Infrastructure.Interfaces;
using TalraLio.Client.Models;
using TalraLio.Common.Presentation;
using TalraLio.Core.Wrappers;
using TalraLio.Module.TaskCreation.Business;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.PageControl;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;
using TalraLio.Now.Infrastructure.Dialogs;
using TalraLio.Now.Infrastructure.Events;
using TalraLio.Now.Infrastructure.Helpers;
using TalraLio.Now.Infrastructure.Properties;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using Point = System.Drawing.Point;
using State = TalraLio.Client.API.Comms.Session.States.State;
using Task = System.Threading.Tasks.Task;
using ResourcesNow = TalraLio.Module.TaskCreation.Properties.Resources;

namespace TalraLio.Module.TaskCreation.ViewModel
{
    /// <summary>
    /// Implements ISupportServices so the view can register services such as IAutoHidePanelService
    /// into ServiceContainer, which AutoHidePanelService then looks up.
    /// </summary>
    public class TaskWindowViewModel : BindableBase, ITaskWindowViewModel, DevExpress.Mvvm.ISupportServices
    {
        /// <summary>
        /// Both view events start with an empty handler, so HideView() and ActivateView() are
        /// invoked directly without a null check.
        /// </summary>
        public event Action HideView = () => { };
        public event Action ActivateView = () => { };
        /// <summary>
        /// Raised with AwayFromStart true when LoadNextPage leaves the first page, and with false
        /// when OnBack returns to it.
        /// </summary>
        public event EventHandler<StartPageNavigationEventArgs> StartPageNavigated;

        /// <summary>
        /// These sizes centre the window on screen, for example a screen centre of (960, 540) gives
        /// a default top-left of (660, 245).
        /// </summary>
        public const int WindowHeight = 590;
        public const int WindowWidth = 600;

        private readonly IEventAggregator _eventAggregator;
        private readonly IThreadOptionProvider _threadOptionProvider;
        private readonly IUISettingsHelper _uiSettingsHelper;
        private readonly IPageControlViewModel _pageControlViewModel;
        private readonly IScreenCalculator _screenCalculator;
        private readonly ITaskHelper _taskHelper;
        private readonly INotificationService _notificationService;
        private readonly INotifyUnlockHelper _notifyUnlockHelper;
        private readonly INowTaskNotification _nowTaskNotification;
        private readonly IApplicationDispatcherWrapper _dispatcherWrapper;
        private readonly IContextFactory _contextFactory;
        /// <summary>
        /// Lazy, so the state helper is resolved only when IsNotificationAllowed first reads it.
        /// </summary>
        private readonly Lazy<ITaskWindowsStateHelper> _lazyTaskWindowStateHelper;

        /// <summary>
        /// Holds the tokens for the subscriptions made on each window load; CloseWindow disposes
        /// and clears them, so reopening the window does not add a second set of handlers.
        /// </summary>
        private readonly List<SubscriptionToken> _eventSubscriptionTokens = new List<SubscriptionToken>();

        private TalraLioApplication _taskSource;
        private WindowState _windowState;
        private INowContext _context;
        private bool _isLoading;
        private UISettings _uiSettings;
        /// <summary>
        /// Set only for the ExtensionInternal source and disposed in CloseWindow.
        /// </summary>
        private SubscriptionToken _notificationSubToken;

        private bool _isDisconnected;
        private bool _attachmentsModified;
        private bool _canEditForm;
        private readonly Guid _userGuid;
        /// <summary>
        /// Time the window was loaded. It is passed to _taskHelper.Create on the first advance and
        /// cleared after a successful create.
        /// </summary>
        private DateTime? _windowOpened;

        private readonly IDateTimeWrapper _dateTimeWrapper;
        /// <summary>
        /// LoadNextPage runs on this scheduler, so its UI work goes through _dispatcherWrapper.
        /// </summary>
        private readonly TaskScheduler _taskScheduler;
        private readonly IUserRightService _userRightService;
        private readonly ILoggerService _loggerService;
        /// <summary>
        /// Publishes NotificationReadyEvent with true. It is wrapped with AsSingleUse in the
        /// constructor and invoked from SetupNotification for the extension source.
        /// </summary>
        private readonly Action _notificationReady;

        /// <summary>
        /// Kept as DelegateCommand rather than ICommand so the code can call RaiseCanExecuteChanged
        /// on it.
        /// </summary>
        private readonly DelegateCommand _nextCommand;
        private ICommand _backCommand;
        private ICommand _closeCommand;
        private ICommand _stateChangedCommand;
        private ICommand _saveAndCloseCommand;
        private ICommand _saveFormTemplate;
        private SizeToContent _sizeToContent;
        private ResizeMode _resizeMode;
        private IWorkflowStateViewModel _selectedState;
        private double _height;
        private double _maxHeight;
        private IInteractionRequest notificationRequest;
        private IInteractionRequest confirmationRequest;
        private IInteractionRequest yesNoCancelRequest;
        private IAutoHidePanelService _autoHidePanelService;
        private ICommand _dragEnterCommand;
        private DevExpress.Mvvm.IServiceContainer _serviceContainer;

        public TaskWindowViewModel(
            ISession session,
            IEventAggregator eventAggregator,
            IThreadOptionProvider threadOptionProvider,
            IUISettingsHelper uiSettingsHelper,
            IPageControlViewModel pageControlViewModel,
            IScreenCalculator screenCalculator,
            ITaskHelper taskHelper,
            INowTaskNotification nowTaskNotification,
            INotificationService notificationService,
            INotifyUnlockHelper notifyUnlockHelper,
            IGlobalCloseCommandProxy globalCloseCommandProxy,
            IApplicationDispatcherWrapper dispatcherWrapper,
            IDateTimeWrapper dateTimeWrapper,
            IContextFactory contextFactory,
            TaskScheduler taskScheduler,
            Lazy<ITaskWindowsStateHelper> lazyTaskWindowStateHelper)
        {
            States = new ObservableCollection<IWorkflowStateViewModel>();
            SizeToContent = SizeToContent.WidthAndHeight;
            _nowTaskNotification = nowTaskNotification;
            _eventAggregator = eventAggregator;
            _threadOptionProvider = threadOptionProvider;
            _uiSettingsHelper = uiSettingsHelper;
            _pageControlViewModel = pageControlViewModel;
            _screenCalculator = screenCalculator;
            _taskHelper = taskHelper;
            _notificationService = notificationService;
            _notifyUnlockHelper = notifyUnlockHelper;
            _dispatcherWrapper = dispatcherWrapper;
            _dateTimeWrapper = dateTimeWrapper;
            _taskScheduler = taskScheduler;
            _contextFactory = contextFactory;
            _lazyTaskWindowStateHelper = lazyTaskWindowStateHelper;
            _nextCommand = new DelegateCommand(NextCommand_Executed, NextCommand_CanExecute);
            // With automatic requery off, Next is re-evaluated only when code raises it: on page
            // change, page update, start of loading and close. Any new change to IsLoading or page
            // validity must raise it too.
            _nextCommand.IsAutomaticRequeryDisabled = true;
            // Captures the user id of the session that exists when the window is built.
            _userGuid = session.SessionInfo.UserInfo.UserId;

            session.ConnectionStatusChanged += OnConnectionStatusChanged;
            // At start, any state other than Up or Connecting counts as disconnected; later only
            // OnConnectionStatusChanged updates the flag.
            IsDisconnected = session.SessionInfo.State != State.Up && session.SessionInfo.State != State.Connecting;

            _userRightService = session.GetService<IUserRightService>();
            _userRightService.RightsModified += OnUserRightsModified;
            _loggerService = session.GetService<ILoggerService>();

            // Registers a command that does nothing when run. Its CanExecute, CanExecuteShutdown,
            // lets an open window with unsaved changes veto a global shutdown.
            globalCloseCommandProxy.CloseCommand.RegisterCommand(new DelegateCommand<BeginShutdownEventArgs>(x => { },
                CanExecuteShutdown));

            // The edit right is cached here and refreshed in OnUserRightsModified;
            // VerifySaveAndClose reads it.
            _canEditForm = _userRightService.UserHasRight(PelriRo.UserRights.EditExistingNowTask);
            // Registers the default centred placement. _uiSettings stays a blank UISettings until
            // SetWindowsPosition finds saved settings.
            SetDefaultWindowsLocation();
            SubscribeToEvents(threadOptionProvider);
            session.GetService<ITaskService>().TasksUpdated += OnTasksUpdated;
            // The view model listens to its own OnPageChanged event so that every page change
            // requeries Next and updates the left panel.
            OnPageChanged += TaskWindowViewModel_OnPageChanged;

            _notificationReady = ActionExtension.AsSingleUse(() =>
                _eventAggregator.GetEvent<NotificationReadyEvent>().Publish(true));
        }

        public bool IsNotificationAllowed()
        {
            // Delegates to the window state helper, which is created on this first call.
            return _lazyTaskWindowStateHelper.Value.IsStandardNowTaskOpen();
        }

        /// <summary>
        /// Handles the context's TaskLoaded event. The panel service is null-checked because it may
        /// not have been registered by the view.
        /// </summary>
        private void OnTaskUpdated(object sender, EventArgs eventArgs)
        {
            AutoHidePanelService?.UnpinAllPanels();
        }

        public void NowFormLoaded()
        {
            // The flag tells subscribers whether the loaded page is the open-task page.
            _eventAggregator.GetEvent<NowTaskLoadedEvent>()
                .Publish(new NowTaskLoadedEventArgs(_pageControlViewModel.CurrentPage is IOpenTaskPageViewModel));
        }

        /// <summary>
        /// The left panel is hidden on every page except the last, because Hide is !AtEnd.
        /// </summary>
        private void TaskWindowViewModel_OnPageChanged(object sender, EventArgs e)
        {
            _nextCommand.RaiseCanExecuteChanged();

            _eventAggregator.GetEvent<HidePanelEvent>().Publish(new HidePanelEventArgs()
            {
                Hide = !_pageControlViewModel.AtEnd,
                PanelsToHide = PanelSidesFlags.Left
            });
        }

        /// <summary>
        /// The cached edit right is refreshed, then OnPageUpdate is queued on the dispatcher so
        /// Next and the bound flags are re-read.
        /// </summary>
        private void OnUserRightsModified(object sender)
        {
            _canEditForm = _userRightService.UserHasRight(PelriRo.UserRights.EditExistingNowTask);
            _dispatcherWrapper.BeginInvoke(OnPageUpdate);
        }

        /// <summary>
        /// These subscriptions are made once in the constructor and their tokens are not kept, so
        /// they last as long as the view model, unlike the per-load ones in
        /// SubscribeToTransientEvents.
        /// </summary>
        private void SubscribeToEvents(IThreadOptionProvider threadOptionProvider)
        {
            // Saves using whatever SelectedState is at the moment the event arrives.
            _eventAggregator.GetEvent<DeadlineMissConfirmedEvent>()
                .Subscribe(x => SaveAndClose(SelectedState));

            _eventAggregator.GetEvent<TaskWindowLoadEvent>()
                .Subscribe(OnLoadTaskWindow, threadOptionProvider.Publisher);

            _eventAggregator.GetEvent<WorkflowChangedEvent>()
                .Subscribe(OnWorkFlowUpdate, threadOptionProvider.Publisher);

            // Form loads and page updates both trigger the same UI-thread refresh.
            _eventAggregator.GetEvent<FormLoadEvent>()
                .Subscribe(_ => OnPageUpdate(), threadOptionProvider.UserInterface);

            _eventAggregator.GetEvent<PageUpdateEvent>()
                .Subscribe(_ => OnPageUpdate(), threadOptionProvider.UserInterface);

            _eventAggregator.GetEvent<TogglePanelEvent>()
                .Subscribe(OnTogglePanel, threadOptionProvider.UserInterface);

            _eventAggregator.GetEvent<HidePanelEvent>()
                .Subscribe(OnHidePanel, threadOptionProvider.UserInterface);

            // Reaching a form ends the loading state set by NextCommand_Executed.
            _eventAggregator.GetEvent<NavigateToEvent>().Subscribe(FormNavigatedTo);
        }

        private void FormNavigatedTo(object obj)
        {
            IsLoading = false;
        }

        /// <summary>
        /// Subscriptions made for each window load and disposed in CloseWindow. Each keeps a strong
        /// reference to its handler, since the keep-alive argument is true.
        /// </summary>
        private void SubscribeToTransientEvents()
        {
            // Notifications marked InitialUpdate are filtered out, so loading a task's existing
            // attachments does not count as a change in DiscardAndClose.
            _eventSubscriptionTokens.Add(
                _eventAggregator.GetEvent<AttachmentsUpdatedEvent>().Subscribe(x => { _attachmentsModified = true; },
                    _threadOptionProvider.UserInterface,
                    true,
                    args => !args.InitialUpdate));

            // The file validator requests are forwarded to the notification service only while the
            // current context reports Active; with no context they are dropped.
            _eventSubscriptionTokens.Add(_eventAggregator
                .GetEvent<FileValidatorNotificationRequestEvent>().Subscribe(x => { _notificationService.RaiseNotification(x); }, _threadOptionProvider.UserInterface, true, x => _context?.Active ?? false));

            _eventSubscriptionTokens.Add(_eventAggregator
                .GetEvent<FileValidatorConfirmationRequestEvent>().Subscribe(x => { _notificationService.RaiseConfirmation(x); }, _threadOptionProvider.UserInterface, true, x => _context?.Active ?? false));

            _eventSubscriptionTokens.Add(_eventAggregator
                .GetEvent<FileValidatorYesNoCancelRequestEvent>().Subscribe(x => { _notificationService.RaiseYesNoCancel(x); }, _threadOptionProvider.UserInterface, true, x => _context?.Active ?? false));
        }

        private void OnWorkFlowUpdate(WorkflowChangedEventArgs args)
        {
            // Only an existing task can have a changed workflow: in creating mode this is always
            // false, otherwise it is true when the new id differs from the task's workflow id.
            // SaveAndClose then keeps the selected state off the task.
            _context.WorkflowChanged = !_context.Mode.Creating &&
                                       args.WorkflowId != _context.Task.Workflow?.Id;
        }

        private void OnLoadTaskWindow(TaskWindowLoadEventArgs args)
        {
            FormResourceHelper.SwitchFormStylesForAppMode(FormResourceMode.WithinNow);
            // Interaction requests and transient subscriptions are set up on every load and torn
            // down in CloseWindow, so the two must stay paired.
            SetupInterationRequests();
            SubscribeToTransientEvents();

            _windowOpened = _dateTimeWrapper.Now;
            _taskSource = args.Source;

            // Detaches from the previous context before it is replaced, so that context's task
            // loads no longer unpin this window's panels.
            if (_context != null)
            {
                _context.TaskLoaded -= OnTaskUpdated;
            }

            // A missing task or one in Draft status opens the context in creating mode.
            bool contextCreating = args.TaskViewModel == null ||
                                   args.TaskViewModel.Status == PelriRo.DictationState.Draft;
            // Assigned through the property so bindings are told about the new context.
            Context = _contextFactory.Create(args.Action, contextCreating);
            Context.TaskLoaded += OnTaskUpdated;
            Visibility = Visibility.Visible;

            SetupNotification(_taskSource);

            // Triage mode reads args.TaskViewModel, so that mode expects a task to be supplied.
            if (_context.Mode.RequiresTriage)
            {
                _context.RequestedBy = new FieldInfo(args.TaskViewModel.Author,
                    args.TaskViewModel.AuthorName);
            }

            _pageControlViewModel.Initialise(_context, args.TaskOptions);
            // The flag is reset before the task is loaded, and attachment updates marked initial
            // are ignored anyway.
            _attachmentsModified = false;
            _context.Load(args.TaskViewModel);

            // Clears the states and selection left from the previous task before the new ones are
            // filled in.
            CleanUp();

            // Drafts show no workflow states. Otherwise the step's states are listed and the one
            // whose Id matches the task's current step state is selected, or null if none matches.
            if (!_context.Mode.Draft)
            {
                var availableStates = _context.Task?.WorkflowStep?.AvailableStates;

                if (availableStates != null && availableStates.Any())
                {
                    States.AddRange(_context.Task?.WorkflowStep?.AvailableStates);
                    // Written to the field and raised by hand because the SelectedState setter is
                    // private and goes through SetProperty.
                    _selectedState = States.FirstOrDefault(x => x.Id == _context.Task?.WorkflowStepState?.Id);
                    OnPropertyChanged(() => SelectedState);
                }
            }

            // The window is positioned and sized first, then the page state is refreshed, and
            // finally OnPageChanged requeries Next and sets the left panel for the first page.
            SetWindowsPosition();
            RefreshViewComponents();
            OnPageUpdate();
            OnPageChanged?.Invoke(this, null);

            _eventAggregator
                .GetEvent<RecorderContextEvent>()
                .Publish(new RecorderContextEventArgs(RecorderContext.Fullscreen, false));
        }

        private void CleanUp()
        {
            States.Clear();
            _selectedState = null;
            OnPropertyChanged(() => SelectedState);
        }

        /// <summary>
        /// Notifications are switched off only when launched from LaunchedFromDictationInternal;
        /// every other source turns them back on for this load.
        /// </summary>
        private void SetupNotification(TalraLioApplication taskSource)
        {
            _nowTaskNotification.NotificationsOff = taskSource ==
                                                    TalraLioApplication.LaunchedFromDictationInternal;

            // Only the extension source routes NotificationEvent into this window and signals
            // readiness; the token is disposed in CloseWindow.
            if (taskSource == TalraLioApplication.ExtensionInternal)
            {
                _notificationSubToken = _eventAggregator.GetEvent<NotificationEvent>()
                    .Subscribe(notification => _notificationService.RaiseNotification(notification),
                        _threadOptionProvider.UserInterface);

                _notificationReady();
            }
        }

        /// <summary>
        /// Requeries Next and the print and encore flags right away. The form-loaded event and the
        /// height recalculation are deferred through DelayedExecute.
        /// </summary>
        private void OnPageUpdate()
        {
            _nextCommand.RaiseCanExecuteChanged();

            OnPropertyChanged(() => IsPrintingReady);
            OnPropertyChanged(() => IsEncoreFormEnabled);

            Thread.CurrentThread.DelayedExecute(() =>
            {
                OnFormLoaded?.Invoke(this, null);
                SetTaskDetailPageWindowHeight();
            });
        }

        private void OnTogglePanel(TogglePanelEventArgs eventArgs)
        {
            if (eventArgs.PinOpen)
            {
                AutoHidePanelService?.PinPanel(eventArgs.PanelId);
            }
            else
            {
                AutoHidePanelService?.UnpinPanel(eventArgs.PanelId);
            }
        }

        private void OnHidePanel(HidePanelEventArgs eventArgs)
        {
            if (eventArgs.Hide)
            {
                AutoHidePanelService?.HideAllPanels(eventArgs.PanelsToHide);
            }
            else
            {
                AutoHidePanelService?.ShowAllPanels(eventArgs.PanelsToHide);
            }
        }

        /// <summary>
        /// Only Disconnected sets the flag; any other status, Connecting included, clears it.
        /// </summary>
        private void OnConnectionStatusChanged(object sender, ConnectionStatusChangedArgs args)
        {
            IsDisconnected = args.ConnectionStatus == ConnectionStatus.Disconnected;
        }

        /// <summary>
        /// Height used for resizable pages. It is loaded from saved settings in SetWindowsPosition
        /// and written back to _uiSettings.Height on close when positive.
        /// </summary>
        public double ManualHeight { get; set; }

        /// <summary>
        /// The current page is checked against a validation context for the selected state. If it
        /// is valid, IsLoading is set and Next requeried so it is disabled while LoadNextPage runs
        /// on the scheduler.
        /// </summary>
        private void NextCommand_Executed()
        {
            if (_pageControlViewModel.CurrentPageValid(_contextFactory.Create(SelectedState)))
            {
                IsLoading = true;
                _nextCommand.RaiseCanExecuteChanged();
                var task = new Task(LoadNextPage);
                task.Start(_taskScheduler);
            }
        }

        /// <summary>
        /// Runs on _taskScheduler. Calls that touch the context or UI events are marshalled through
        /// the dispatcher, while the page controller is called directly.
        /// </summary>
        private void LoadNextPage()
        {
            ITaskParameters taskParameters = _pageControlViewModel.GetTaskParameters();

            // The first advance of a new window creates the task from the page parameters. Loading
            // it into the context happens on the dispatcher.
            if (_context.Task == null && taskParameters != null)
            {
                try
                {
                    ITaskViewModel task = _taskHelper.Create(taskParameters, _windowOpened);

                    _dispatcherWrapper.Invoke(() =>
                    {
                        _context.Load(task);
                    });
                    _windowOpened = null;

                }
                catch (NowErrorException exception)
                {
                    exception.Log(_loggerService);
                    _notificationService.RaiseNotification(NowErrorLookup.GetNotification(exception.NowErrorCode));
                    CloseWindow();
                    return;
                }
            }

            if (!_pageControlViewModel.AtEnd)
            {
                // AtStart is checked before MoveNext, so the event fires only when leaving the
                // first page.
                if (_pageControlViewModel.AtStart)
                {
                    _dispatcherWrapper.Invoke(() =>
                    {
                        StartPageNavigated?.Invoke(this, new StartPageNavigationEventArgs { AwayFromStart = true });
                    });
                }

                _context.OnNextPage(taskParameters);
                _pageControlViewModel.MoveNext();

                // View sizing is refreshed at ContextIdle priority, after pending layout work; the
                // page-changed event is raised synchronously.
                _dispatcherWrapper.BeginInvoke(DispatcherPriority.ContextIdle, RefreshViewComponents);

                _dispatcherWrapper.Invoke(
                    () => { OnPageChanged?.Invoke(this, null); });
            }
            else
            {
                // On the last page, Next acts as Send: every page is validated against the
                // selected state, then the context is sent and the task saved and closed.
                IValidationContext context = _contextFactory.Create(SelectedState);

                if (_pageControlViewModel.AllPagesValid(context))
                {
                    _context.Send();
                    VerifySaveAndClose(SelectedState);
                }
                else if (PageViewControl.CurrentPage.ValidationError != NowError.None)
                {
                    _notificationService.RaiseNotification(NowErrorLookup.GetNotification(PageViewControl.CurrentPage.ValidationError));
                    PageViewControl.CurrentPage.ValidationError = NowError.None;
                }
            }
        }

        private bool NextCommand_CanExecute()
        {
            // On the last page Next is enabled whenever not loading, because full validation
            // happens when it runs; on other pages the current page must be valid.
            return !IsLoading && (_pageControlViewModel.AtEnd ||
                                 _pageControlViewModel.CurrentPageValid(_contextFactory.Create(SelectedState)));
        }

        private void OnBack()
        {
            // On the first page Back acts as Close, which matches the label from BackButtonLabel.
            if (_pageControlViewModel.AtStart)
            {
                DiscardAndClose();
            }
            else if (_pageControlViewModel.MoveBack())
            {
                if (_pageControlViewModel.AtStart)
                {
                    StartPageNavigated?.Invoke(this, new StartPageNavigationEventArgs { AwayFromStart = false });
                }

                RefreshViewComponents();

                OnPageChanged?.Invoke(this, null);

                _context.OnBackPage(null);
            }
        }

        private void SetWindowState()
        {
            // Any state other than Normal returns to Normal and Normal minimises, so Maximized
            // goes to Normal, not Minimized.
            WindowState = WindowState != WindowState.Normal ? WindowState.Normal : WindowState.Minimized;
        }

        /// <summary>
        /// Returns false only when the user declines the prompt. forceClose skips the prompt and is
        /// passed on to the context's Close.
        /// </summary>
        private bool DiscardAndClose(bool forceClose = false)
        {
            bool confirmed = true;

            // Track whether the state has changed
            if (!forceClose && (_pageControlViewModel.AnyPageModified() || _attachmentsModified ||
                                (SelectedState != null && SelectedState.Id != _context.Task?.Status)))
            {
                confirmed = UserConfirmedClose();
            }

            if (confirmed)
            {
                _pageControlViewModel.Close(false);
                if (_context.Task != null)
                {
                    _context.Task.OpenLocally = false;
                }

                // A close error is logged and shown, but the window still closes.
                try
                {
                    _context.Close(forceClose);
                }
                catch (NowErrorException e)
                {
                    e.Log(_loggerService);
                    _notificationService.RaiseNotification(NowErrorLookup.GetNotification(e.NowErrorCode));
                }
                CloseWindow();
            }

            return confirmed;
        }

        /// <summary>
        /// Validates all pages for the given state and returns the result, which
        /// ChangeWorkflowState passes on to its caller.
        /// </summary>
        private bool VerifySaveAndClose(IWorkflowStateViewModel state)
        {
            IValidationContext context = _contextFactory.Create(state);

            bool allValid = _pageControlViewModel.AllPagesValid(context);
            bool requiresDetail = _context?.Mode != null && _context.Mode.RequiresDetail;

            // The missing-field notice is raised only for users without the edit right when the
            // mode does not require detail; this happens whether or not the pages are valid.
            if (context.RequiredFieldMissing && !_canEditForm && !requiresDetail)
            {
                _notificationService.RaiseNotification(NowErrorLookup.GetNotification(NowError.RequiredFieldMissing));
            }

            if (allValid && _context != null)
            {
                // PreventCloseOnStateChange is a one-shot flag: the first valid call only records
                // the state and clears the flag instead of saving.
                if (PreventCloseOnStateChange)
                {
                    SelectedState = state;
                    PreventCloseOnStateChange = false;

                    return allValid;
                }

                SaveAndClose(state);
            }

            return allValid;
        }

        /// <summary>
        /// Expects _context.Task to be set. The chosen state is applied only when the workflow has
        /// not changed and a state was given.
        /// </summary>
        private void SaveAndClose(IWorkflowStateViewModel state)
        {
            _context.Task.OpenLocally = false;
            _context.StopTimeCapture();

            if (!_context.WorkflowChanged && state != null)
            {
                _context.Task.WorkflowStepState = state;
                SelectedState = state;
            }

            _pageControlViewModel.Close(true);
           
            // A save error is logged and shown. The offline warning appears only when the save
            // succeeded while disconnected.
            try
            {
                _context.Save();

                if (IsDisconnected)
                {
                    RaiseOfflineNotification();
                }
            }
            catch (NowErrorException e)
            {
                e.Log(_loggerService);
                _notificationService.RaiseNotification(NowErrorLookup.GetNotification(e.NowErrorCode));
            }

            // Uses the dispatcher because this can be reached from LoadNextPage, which runs on
            // _taskScheduler.
            _dispatcherWrapper.Invoke(CloseWindow);
        }

        private bool CanExecuteShutdown(BeginShutdownEventArgs args)
        {
            // A hidden window never blocks shutdown. A visible one tries to discard, and if the
            // user declines, the window is brought forward and the shutdown is cancelled, creating
            // CancelArgs if none were provided.
            if (Visibility == Visibility.Visible && !DiscardAndClose())
            {
                ActivateView();
                if (args.CancelArgs == null)
                {
                    args.CancelArgs = new System.ComponentModel.CancelEventArgs();
                }

                args.CancelArgs.Cancel = true;
                return false;
            }

            return true;
        }

        private bool UserConfirmedClose()
        {
            DetailedConfirmation confirmation = new DetailedConfirmation
            {
                Title = ResourcesNow.AppTitle,
                Caption = ResourcesNow.WindowCloseWarningCaption,
                Content = ResourcesNow.WindowCloseWarning,
                MessageType = MessageType.YesNo
            };

            _notificationService.RaiseConfirmation(confirmation);

            // Confirmed is read straight after RaiseConfirmation returns.
            return confirmation.Confirmed;
        }

        /// <summary>
        /// Resets the context and per-load flags, keeps a positive manual height, and drops the
        /// interaction requests. It hides the view before disposing this load's subscriptions and
        /// publishing CloseWindowEvent. Once Visibility is Hidden, OnTasksUpdated and
        /// CanExecuteShutdown ignore this window.
        /// </summary>
        private void CloseWindow()
        {
            _context.Load(null, true);
            _context.WorkflowChanged = false;
            IsLoading = false;
            _nextCommand.RaiseCanExecuteChanged();
            _attachmentsModified = false;

            if (!double.IsNaN(ManualHeight) && ManualHeight > 0)
            {
                _uiSettings.Height = ManualHeight;
            }

            OnPropertyChanged(() => BackButtonLabel);
            OnPropertyChanged(() => NextButtonLabel);
            OnPropertyChanged(() => GripResizeEnabled);
            OnPropertyChanged(() => IsEncoreFormEnabled);

            TearDownInterationRequests();

            Visibility = Visibility.Hidden;
            HideView();

            _notificationSubToken?.Dispose();
            _notificationSubToken = null;
            _eventSubscriptionTokens.ForEach(x => x.Dispose());
            _eventSubscriptionTokens.Clear();

            _eventAggregator.GetEvent<CloseWindowEvent>().Publish(new CloseWindowEventArgs(CloseWindowTarget.NowTask));
        }

        private void SetDefaultWindowsLocation()
        {
            // Centre of the primary screen, minus half the constant window size, gives the
            // registered default top-left corner.
            Point defaultPoint = _screenCalculator.CalculateCentreOfPrimaryScreen(false);
            _uiSettingsHelper.RegisterDefaultSettings(PelriRo.WindowPositioning.NowTaskCreation,
                new UISettingDefaultBehaviour
                {
                    AlwaysOnTop = false,
                    DefaultX = defaultPoint.X - (WindowWidth / 2),
                    DefaultY = defaultPoint.Y - (WindowHeight / 2),
                    WindowSize = WindowSize.Normal
                });
            _uiSettings = new UISettings();
        }

        /// <summary>
        /// When saved settings exist they replace _uiSettings, so the position properties now read
        /// and write that object. If a window at the saved corner, 600 wide and at the saved
        /// height, is not in view, it is recentred instead. For example, a saved X of 3000 on a
        /// single 1920-wide screen is out of view.
        /// </summary>
        private void SetWindowsPosition()
        {
            UISettings savedUiSettings =
                _uiSettingsHelper.GetUISettingsForWindow(PelriRo.WindowPositioning.NowTaskCreation);
            if (savedUiSettings != null)
            {
                _uiSettings = savedUiSettings;
                WindowPositionX = _uiSettings.WindowX;
                WindowPositionY = _uiSettings.WindowY;
                ManualHeight = _uiSettings.Height;

                bool windowInView =
                    _screenCalculator.IsWindowInView(new Rectangle(_uiSettings.WindowX, _uiSettings.WindowY,
                        WindowWidth, (int)_uiSettings.Height));
                Point defaultPoint = _screenCalculator.CalculateCentreOfPrimaryScreen(true);

                WindowPositionX = windowInView ? _uiSettings.WindowX : defaultPoint.X - (WindowWidth / 2);
                WindowPositionY = windowInView ? _uiSettings.WindowY : defaultPoint.Y - (WindowHeight / 2);
            }
        }

        private void RefreshViewComponents()
        {
            // Size to content doesn't seem to work well with flexible panel 
            SizeToContent = _pageControlViewModel.CanResizeCurrentPage()
                ? SizeToContent.Manual
                : SizeToContent.WidthAndHeight;

            if (SizeToContent == SizeToContent.Manual)
            {
                Height = ManualHeight;
            }

            // Reading GripResizeEnabled also sets ResizeMode, so raising it here makes bindings
            // update the resize mode too.
            OnPropertyChanged(() => BackButtonLabel);
            OnPropertyChanged(() => NextButtonLabel);
            OnPropertyChanged(() => GripResizeEnabled);
            OnPropertyChanged(() => IsEncoreFormEnabled);
            OnPropertyChanged(() => IsPrintingReady);

            if (_pageControlViewModel.CurrentPage != null)
            {
                OnPropertyChanged(() => _pageControlViewModel.CurrentPage.Title);
            }

            SetTaskDetailPageWindowHeight();
        }

        /// <summary>
        /// Negative coordinates are clamped to 0 before the working area of the screen at that
        /// point is looked up. Its size is converted from standard DPI, and the converted height is
        /// returned.
        /// </summary>
        public double GetScreenWorkingHeight()
        {
            int xCor = Math.Max(WindowPositionX, 0);
            int yCor = Math.Max(WindowPositionY, 0);
            Rectangle screenResolution = _screenCalculator.GetScreenWorkingArea(new Point(xCor, yCor));

            Point normalisedResolution =
                _screenCalculator.ConvertPositionFromStandardDpi(
                    new Point(screenResolution.Width, screenResolution.Height));

            // An empty working area gives positive infinity, which leaves MaxHeight with no limit.
            if (screenResolution.IsEmpty)
            {
                return double.PositiveInfinity;
            }

            return normalisedResolution.Y;
        }

        private void SetTaskDetailPageWindowHeight()
        {
            // MaxHeight is the working height of the screen at the window's position. It is raised
            // to the current Height if that is larger, so moving between monitors of different
            // resolution does not clip the window.
            MaxHeight = GetScreenWorkingHeight();

            // this is a check for multi monitor environment, 
            // since could happen that different resolution can make the window big 
            if (MaxHeight < Height)
            {
                MaxHeight = Height;
            }

            Type currentPageType = _pageControlViewModel.CurrentPage?.GetType();

            // The reset event is raised for no page or for the details, form and open-task pages,
            // and is marshalled to the dispatcher.
            if (currentPageType == null
                || currentPageType == typeof(TaskDetailsPageViewModel)
                || currentPageType == typeof(FormPageViewModel)
                || currentPageType == typeof(OpenTaskPageViewModel))
            {
                _dispatcherWrapper.Invoke(
                    () => { TaskDetailPageResetWindowSize?.Invoke(this, null); });
            }
        }

        /// <summary>
        /// For a working height of 1040, an actual height of 1100 sets Height to 1040 and Y to 0.
        /// An actual height of 600 at Y 600 ends at 1200, so Y moves up to 440.
        /// </summary>
        public void CheckWindowPosition(int actualWidth, int actualHeight)
        {
            int resolutionHeight = (int)GetScreenWorkingHeight();

            // in case the actual window height is bigger than the working area
            if (actualHeight > resolutionHeight)
            {
                Height = resolutionHeight;
                WindowPositionY = 0; // need to reset the position
                return;
            }

            if (WindowPositionY + actualHeight > resolutionHeight) // check height
            {
                WindowPositionY = Math.Max(resolutionHeight - actualHeight, 0);
            }
        }

        public bool ChangeWorkflowState(IWorkflowStateViewModel state)
        {
            bool result = true;

            // A null state, or the same instance as the task's current state, returns true without
            // saving. Otherwise the result of VerifySaveAndClose is returned.
            if (state != null && _context.Task.WorkflowStepState != state)
            {
                result = VerifySaveAndClose(state);
            }

            return result;
        }

        public ICommand NextCommand => _nextCommand;

        public ICommand BackCommand =>
            _backCommand ?? (_backCommand = new DelegateCommand(OnBack));

        /// <summary>
        /// The discard result is ignored here, unlike in CanExecuteShutdown.
        /// </summary>
        public ICommand CloseCommand =>
            _closeCommand ?? (_closeCommand = new DelegateCommand(() => DiscardAndClose()));

        public ICommand StateChangedCommand =>
            _stateChangedCommand ?? (_stateChangedCommand = new DelegateCommand(SetWindowState));

        /// <summary>
        /// Saves using the currently selected state.
        /// </summary>
        public ICommand SaveAndCloseTaskCommand => _saveAndCloseCommand ?? (_saveAndCloseCommand =
            new DelegateCommand(() => VerifySaveAndClose(SelectedState)));

        public ICommand SaveFormTemplateCommand => _saveFormTemplate ?? (_saveFormTemplate =
            new DelegateCommand(() => _eventAggregator.GetEvent<SaveFormTemplateEvent>().Publish(null)));

        private bool IsFormLoadedSuccessfully()
        {
            // An open-task page is judged by its inner form view model and a form page by itself;
            // any other page counts as not loaded.
            if (_pageControlViewModel?.CurrentPage is IOpenTaskPageViewModel openTaskPage &&
                !openTaskPage.FormViewModel.LoadFailure)
            {
                return true;
            }

            return _pageControlViewModel?.CurrentPage is IFormPageViewModel formPage && !formPage.LoadFailure;
        }

        private bool CanAllowPrint()
        {
            if (_pageControlViewModel?.CurrentPage is IOpenTaskPageViewModel openTaskPage &&
                !openTaskPage.FormViewModel.IsLoading)
            {
                return true;
            }

            return _pageControlViewModel?.CurrentPage is IFormPageViewModel formPage && !formPage.IsLoading;
        }

        /// <summary>
        /// Needs a loaded context because it reads _context.Mode.
        /// </summary>
        public bool IsEncoreFormEnabled =>
            !_pageControlViewModel.AtStart && _context.Mode.RequiresDetail && IsPrintingReady &&
            _userRightService.UserHasRight(PelriRo.UserRights.EnableEncoreForm);

        public bool IsPrintingReady => IsFormLoadedSuccessfully() && CanAllowPrint();

        public string BackButtonLabel => _pageControlViewModel.AtStart
            ? ResourcesNow.CloseLabel
            : ResourcesNow.BackLabel;

        public string NextButtonLabel => _pageControlViewModel.AtEnd
            ? ResourcesNow.SendLabel
            : ResourcesNow.NextLabel;

        public IPageControlViewModel PageViewControl => _pageControlViewModel;

        /// <summary>
        /// The getter also sets ResizeMode, so the resize mode follows this value whenever it is
        /// read.
        /// </summary>
        public bool GripResizeEnabled
        {
            get
            {
                if (_pageControlViewModel.CanResizeCurrentPage())
                {
                    ResizeMode = ResizeMode.CanResizeWithGrip;
                    return true;
                }

                ResizeMode = ResizeMode.NoResize;
                return false;
            }
        }

        public SizeToContent SizeToContent
        {
            get => _sizeToContent;
            set
            {
                _sizeToContent = value;
                OnPropertyChanged(() => SizeToContent);
            }
        }

        public ResizeMode ResizeMode
        {
            get => _resizeMode;
            set
            {
                _resizeMode = value;
                OnPropertyChanged(() => ResizeMode);
            }
        }

        public ObservableCollection<IWorkflowStateViewModel> States { get; }

        /// <summary>
        /// The setter is private; SetProperty raises a change only when the value differs.
        /// </summary>
        public IWorkflowStateViewModel SelectedState
        {
            get => _selectedState;
            private set => SetProperty(ref _selectedState, value);
        }

        /// <summary>
        /// The position lives in _uiSettings, which SetWindowsPosition may replace with the saved
        /// settings object.
        /// </summary>
        public int WindowPositionX
        {
            get => _uiSettings.WindowX;
            set
            {
                _uiSettings.WindowX = value;
                OnPropertyChanged(() => WindowPositionX);
            }
        }

        public int WindowPositionY
        {
            get => _uiSettings.WindowY;
            set
            {
                _uiSettings.WindowY = value;
                OnPropertyChanged(() => WindowPositionY);
            }
        }

        public double Height
        {
            get => _height;
            set
            {
                _height = value;
                OnPropertyChanged(() => Height);
            }
        }
 
        public double MaxHeight
        {
            get => _maxHeight;
            set
            {
                _maxHeight = value;
                OnPropertyChanged(() => MaxHeight);
            }
        }

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                OnPropertyChanged(() => IsLoading);
            }
        }

        public bool IsDisconnected
        {
            get => _isDisconnected;
            set
            {
                _isDisconnected = value;
                OnPropertyChanged(() => IsDisconnected);
            }
        }

        /// <summary>
        /// No change notification is raised. The code uses this value as the record of whether the
        /// window is open.
        /// </summary>
        public Visibility Visibility { get; set; } = Visibility.Hidden;

        public INowContext Context
        {
            get => _context;
            set => SetProperty(ref _context, value);
        }

        public WindowState WindowState
        {
            get => _windowState;
            set
            {
                _windowState = value;
                OnPropertyChanged(() => WindowState);
            }
        }

        /// <summary>
        /// One-shot flag that VerifySaveAndClose consumes.
        /// </summary>
        public bool PreventCloseOnStateChange { get; set; }

        public IInteractionRequest NotificationRequest
        {
            get => notificationRequest;
            set
            {
                notificationRequest = value;
                OnPropertyChanged(() => NotificationRequest);
            }
        }

        public IInteractionRequest ConfirmationRequest
        {
            get => confirmationRequest;
            set
            {
                confirmationRequest = value;
                OnPropertyChanged(() => ConfirmationRequest);
            }
        }

        public IInteractionRequest YesNoCancelRequest
        {
            get => yesNoCancelRequest;
            set
            {
                yesNoCancelRequest = value;
                OnPropertyChanged(() => YesNoCancelRequest);
            }
        }

        /// <summary>
        /// Exposes the notification service's request objects to the view only while a task window
        /// is loaded; TearDownInterationRequests nulls them on close.
        /// </summary>
        private void SetupInterationRequests()
        {
            NotificationRequest = _notificationService.NotificationRequest;
            ConfirmationRequest = _notificationService.ConfirmationRequest;
            YesNoCancelRequest = _notificationService.ConfirmationYesNoRequest;
        }

        private void TearDownInterationRequests()
        {
            NotificationRequest = null;
            ConfirmationRequest = null;
            YesNoCancelRequest = null;
        }

        public event EventHandler OnFormLoaded;
        public event EventHandler TaskDetailPageResetWindowSize;
        public event EventHandler OnPageChanged;

        public double CurrentFormHeight { get; set; }

        private void OnTasksUpdated(object sender, IList<TalraLio.Client.API.Model.Task> tasks, Guid updateId)
        {
            // Only an open window with a task reacts. The unlock helper gets a callback that
            // force-closes without prompting.
            if (Visibility == Visibility.Visible && _context.Task != null)
            {
                _notifyUnlockHelper.OnTasksUpdated(_context.Task.Id,
                    _context.Task.LockedBy, _context.Task.Status, tasks,
                    n => DiscardAndClose(true));
            }
        }

        public IAutoHidePanelService AutoHidePanelService
        {
            // Looked up on first use. If nothing is registered, the next access tries again, and
            // callers null-check the result.
            get
            {
                if (_autoHidePanelService == null)
                {
                    _autoHidePanelService = ServiceContainer.GetService<IAutoHidePanelService>();
                }

                return _autoHidePanelService;
            }
        }

        public ICommand DragEnterCommand =>
            _dragEnterCommand ?? (_dragEnterCommand = new DelegateCommand(OnDragEnter));

        private void OnDragEnter()
        {
            GlobalClientCommands.ShowAttachment.Execute(null);
        }

        private void RaiseOfflineNotification()
        {
            // The task title is inserted into the offline text, so this expects _context.Task to
            // be set.
            _nowTaskNotification.RaiseNotification(NotificationType.Warning,
                Resources.NotificationOfflineTitle,
                string.Format(Resources.NotificationOfflineText, _context.Task.Title));
        }

        [ExcludeFromCodeCoverage]
        protected internal DevExpress.Mvvm.IServiceContainer ServiceContainer
        {
            // Created lazily with this view model as owner; the setter lets another container
            // replace it.
            get => _serviceContainer ?? (_serviceContainer = new DevExpress.Mvvm.ServiceContainer(this));
            set => _serviceContainer = value;
        }

        /// <summary>
        /// The explicit interface member returns the same container as the property above.
        /// </summary>
        DevExpress.Mvvm.IServiceContainer DevExpress.Mvvm.ISupportServices.ServiceContainer => ServiceContainer;
    }
}
