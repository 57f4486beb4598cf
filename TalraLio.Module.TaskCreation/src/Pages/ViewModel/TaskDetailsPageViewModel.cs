/*
 * Drives the task details page of a task window: it wires form field view models from a factory,
 * cascades defaults when the author or work type changes, validates the page, and writes the
 * chosen values back into the task held by an INowContext. The constructor takes services from the
 * session, snapshots user rights and settings, builds the fields, and hands the four
 * deadline-related fields to a deadline worker through a registry. Initialise must run before most
 * other members, because they read the context that it sets. With RequiresDetail it sets up the
 * author search and profiling updates; otherwise it builds a fixed edit section and listens for
 * task updates from the server. An author pick flows through the profiling updater into
 * OnFieldUpdatesComplete and then OnWorkTypeChanged, which selects priority, workflow, effort and
 * template; OnNavigateFrom and Close then save those selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Enum;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Forms.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Common.UI.DatePicker.Validation.ValidationRules;
using TalraLio.Client.Forms.DataProviders.Interfaces;
using TalraLio.Client.Forms.Events;
using TalraLio.Client.Forms.Exceptions;
using TalraLio.Client.Forms.Factory.Deadline;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Helpers;
using TalraLio.Client.Forms.Helpers.Deadline;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.Updater;
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Forms.ViewModels;
using TalraLio.Client.Models;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.View;
using TalraLio.Now.Infrastructure;
using TalraLio.Now.Infrastructure.Events;
using TalraLio.Now.Infrastructure.Helpers;
using TalraLio.NetCommon;
using static TalraLio.NetCommon.Forms;
using TalraLio.Core;
using TalraLio.Core.Wrappers;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.PubSubEvents;
using Task = TalraLio.Client.API.Model.Task;
using EscalateIndicator = TalraLio.Client.API.Model.EscalateIndicator;
using TalraLio.Module.TaskCreation.Properties;
using TalraLio.Client.Common.Infrastructure;
using FormsResources = TalraLio.Client.Forms.Properties.Resources;

namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{

    /// <summary>
    /// Section view model for the details page; one instance serves one context at a time and keeps
    /// its field view models for its whole lifetime.
    /// </summary>
    public class TaskDetailsPageViewModel : SectionViewModel, ITaskDetailsPageViewModel
    {
        private readonly ISession _session;
        private readonly IFormFieldFactory _formFieldFactory;
        private readonly IProfilingFieldUpdater _fieldUpdater;
        private readonly ICurrentUserManager _currentUserManager;
        private readonly IDateTimeWrapper _dateTimeWrapper;

        private readonly IUserRightService _rightsService;

        private readonly IUserService _userService;
        private readonly ITaskService _taskService;
        private readonly ICompanyService _companyService;
        private readonly IEventAggregator _eventAggregator;

        private readonly ITimeZoneWrapper _timeZoneWrapper;
        private readonly INotificationService _notificationService;
        private readonly IFormController _formController;

        private readonly IDeadlineManagementWorker _deadlineManagementWorker;
        private readonly IPersistedAuthorDataProvider _persistedAuthorDataProvider;
        private readonly IErrorDispatcher _errorDispatcher;
        /// <summary>
        /// Factory for the task window view; ShowActiveTask calls it each time an error callback
        /// asks for the window.
        /// </summary>
        private readonly Func<ITaskWindowView> _taskWindowView;

        /// <summary>
        /// Set only by SwitchContext from Initialise. Handlers that read _context.Mode, such as the
        /// rights handler and SetFocus, depend on Initialise having run first.
        /// </summary>
        private INowContext _context;

        /// <summary>
        /// Taken from the EnableEncoreForm right in the constructor and refreshed whenever rights
        /// change.
        /// </summary>
        private bool _canShowFormTemplateFormField;
        /// <summary>
        /// True when the title may be edited or the mode requires triage; both Initialise and the
        /// rights handler compute it this way.
        /// </summary>
        private bool _canShowTitleField;

        private bool _canEditTitleField;

        /// <summary>
        /// False by default and while PerformIwr runs, and true after it ends; OnPriorityChanged
        /// opens the calendar only when it is set.
        /// </summary>
        private bool _autoExpandCalendarPicker;
        /// <summary>
        /// Static, so it is shared by every instance and outlives a closed page;
        /// SaveCurrentSelection writes it and ApplySavedFormTemplateFormFieldSelection reads it on
        /// the next page.
        /// </summary>
        private static String _savedFormTemplateFormFieldOptionValue;
        /// <summary>
        /// Local user setting that gates both reading and saving of the persisted author.
        /// </summary>
        private bool _retainPersistAuthor;
        /// <summary>
        /// Backing field for CanOverrideSubmittedBy, which raises a property change when set.
        /// </summary>
        private bool _canOverrideSubmittedBy;
        /// <summary>
        /// Becomes true only when a user option is picked in the submitted-by override field; a new
        /// search or a reconfigure resets it, and IsValid checks it.
        /// </summary>
        private bool _submittedByIsValid;

        private readonly IUserSettingsService _userSettingsService;

        /// <summary>
        /// Static, like the template name: the work type chosen when that name was saved.
        /// </summary>
        private static String _savedWorkTypeFormFieldValue;

        #region Constructors

        /// <summary>
        /// Order matters: the fields must exist before the registry registers them, and the rights
        /// flags are read before TaskTitleField is configured at the end.
        /// </summary>
        public TaskDetailsPageViewModel(ISession session, IFormFieldFactory formFieldFactory,
            IProfilingFieldUpdater fieldUpdater, ICurrentUserManager currentUserManager,
            IDateTimeWrapper dateTimeWrapper, IEventAggregator eventAggregator,
            ITimeZoneWrapper timeZoneWrapper, INotificationService notificationService,
            IFormController formController, IDeadlineManagementWorkerFactory deadlineManagementWorkerFactory,
            IPersistedAuthorDataProvider persistedAuthorDataProvider, IErrorDispatcher errorDispatcher,
            Func<ITaskWindowView> taskWindowView)
        {
            // These services come from the session rather than from the constructor parameters.
            _rightsService = session.GetService<IUserRightService>();
            _taskService = session.GetService<ITaskService>();
            _companyService = session.GetService<ICompanyService>();

            _session = session;
            _formFieldFactory = formFieldFactory;
            _fieldUpdater = fieldUpdater;
            _currentUserManager = currentUserManager;
            _dateTimeWrapper = dateTimeWrapper;
            _eventAggregator = eventAggregator;
            _timeZoneWrapper = timeZoneWrapper;
            _notificationService = notificationService;
            _formController = formController;
            _persistedAuthorDataProvider = persistedAuthorDataProvider;

            _errorDispatcher = errorDispatcher;
            _taskWindowView = taskWindowView;

            // All field updates have been completed, so can update UI accordingly
            _fieldUpdater.UpdateComplete += OnFieldUpdatesComplete;

            // The handler reads _context, so it relies on Initialise having run before any rights
            // change arrives.
            _rightsService.RightsModified += RightsServiceOnRightsModified;
            _userService = session.GetService<IUserService>();
            _userSettingsService = session.GetService<IUserSettingsService>();

            // Reads the retain-author setting now, and again on every SettingsUpdatedEvent.
            ApplyUserSettings();

            _eventAggregator.GetEvent<SettingsUpdatedEvent>().Subscribe(args =>
            {
                ApplyUserSettings();
            });

            // Print state changes switch the title field's auto height on and off.
            _eventAggregator.GetEvent<NowFormPrintStateEvent>()
                .Subscribe(OnNowFormPrintEventChanged);

            // Initial snapshot of the two rights; RightsServiceOnRightsModified recomputes both
            // later.
            _canShowFormTemplateFormField = _rightsService.UserHasRight(PelriRo.UserRights.EnableEncoreForm);
            _canEditTitleField = _rightsService.UserHasRight(PelriRo.UserRights.ManuallyEditNowTaskTitle);

            // Must come before the registry below, because Register receives these field
            // instances.
            InitializeFieldViewModels();

            // The registry maps each interface to one field instance, so the worker created from
            // it reaches the priority, deadline, requested deadline and section header fields by
            // type.
            var formFieldRegistry = new FormFieldRegistry();

            formFieldRegistry.Register<IPriorityDeadlineField>(PrioritiesField);
            formFieldRegistry.Register<IDeadlineFieldsViewModel>(DeadlineFields);
            formFieldRegistry.Register<IRequestedDeadlineSelectionViewModel>(RequestedDeadlineField);
            formFieldRegistry.Register<ISectionHeaderFieldViewModel>(DeadlineSectionHeader);

            _deadlineManagementWorker =
                deadlineManagementWorkerFactory.Create(formFieldRegistry);

            IsInitial = true;

            // Without the edit right the title is both read-only and disabled.
            TaskTitleField.IsReadOnly = !_canEditTitleField;
            TaskTitleField.IsEnabled = _canEditTitleField;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Most fields are shared properties of the factory; only the reference id label and the
        /// deadline section header are made through Create with a ControlType.
        /// </summary>
        private void InitializeFieldViewModels()
        {
            FormTemplateField = _formFieldFactory.FormTemplateBaseField;
            AuthorField = _formFieldFactory.AuthorFormField;
            OverrideSubmittedByField = _formFieldFactory.OverrideSubmittedByField;
            EffortField = _formFieldFactory.EffortField;
            PrioritiesField = _formFieldFactory.PrioritiesFormField;

            RequestedByField = _formFieldFactory.RequestedByField;
            ReferenceIdLabel =
                _formFieldFactory.Create(ControlType.ReferenceIdLabel);
            SubmittedByField = _formFieldFactory.SubmittedByField;
            DepartmentField = _formFieldFactory.AuthorDepartmentField;
            OfficeField = _formFieldFactory.AuthorOfficeField;
            TaskTitleField = _formFieldFactory.TaskTitleField;
            JobTitleField = _formFieldFactory.AuthorJobTitleField;
            WorkflowField = _formFieldFactory.WorkFlowFormField;
            WorkTypeField = _formFieldFactory.WorktypeFormField;
            DeadlineFields = _formFieldFactory.DeadlineFields;
            RequestedDeadlineField = _formFieldFactory.RequestedDeadlineField;
            // Create returns a general field, so the cast is needed to reach the section header
            // interface the registry expects.
            DeadlineSectionHeader =
                (ISectionHeaderFieldViewModel)
                _formFieldFactory.Create(ControlType.DeadlineSectionHeader);

            WorkTypeField.IsSorted = true;
        }

        /// <summary>
        /// The value controls whether GetPersistedAuthorDetails returns anything and whether
        /// SaveAuthorForSecretary stores anything.
        /// </summary>
        private void ApplyUserSettings()
        {
            _retainPersistAuthor =
                _userSettingsService.GetLocalSetting<bool>(UserSettingKeys.RetainPersistedAuthor);
        }

        /// <summary>
        /// Auto height is on only while PrintState is Started; any other state turns it off.
        /// </summary>
        private void OnNowFormPrintEventChanged(NowFormPrintStateEventArgs args)
        {
            TaskTitleField.IsAutoHeightEnabled = (args.PrintState == PrintState.Started);
        }

        /// <summary>
        /// Recomputes every rights-driven flag and field state, then publishes PageUpdateEvent so
        /// the host refreshes the page.
        /// </summary>
        private void RightsServiceOnRightsModified(object sender)
        {
            EffortField.Visible = _rightsService.UserHasRight(PelriRo.UserRights.ShowEffortEstimate);
            EffortField.IsEnabled = _rightsService.UserHasRight(PelriRo.UserRights.EditEffortEstimate);
            _canShowFormTemplateFormField = _rightsService.UserHasRight(PelriRo.UserRights.EnableEncoreForm);

            // The override needs three things at once: a mode without triage, a user without the
            // Author role flag, and the OverrideSubmittedBy right. In triage mode it is false
            // whatever the rights.
            CanOverrideSubmittedBy = !_context.Mode.RequiresTriage &&
                                     !UserIsAuthor &&
                                     _rightsService.UserHasRight(PelriRo.UserRights.OverrideSubmittedBy);

            _canEditTitleField = _rightsService.UserHasRight(PelriRo.UserRights.ManuallyEditNowTaskTitle);
            TaskTitleField.IsReadOnly = !_canEditTitleField;
            TaskTitleField.IsEnabled = _canEditTitleField;

            // In triage mode the title is shown even without the edit right, and then it is shown
            // read-only.
            _canShowTitleField = _canEditTitleField || _context.Mode.RequiresTriage;
            TaskTitleField.Visible = _canShowTitleField;

            // Focus moves to the title only when the user can type into it.
            if (TaskTitleField.Visible && !TaskTitleField.IsReadOnly)
            {
                TaskTitleField.IsFocused = true;
            }

            // A hidden title is emptied so that no earlier text stays in it.
            if (!TaskTitleField.Visible)
            {
                TaskTitleField.Clear();
            }

            FormTemplateField.Visible = _canShowFormTemplateFormField;

            if (_canShowFormTemplateFormField)
            {
                FormTemplateField.RefreshTemplateList();
            }

            // Reconfiguration happens only when override is allowed and the field has neither a
            // default nor a current value. When override is allowed but a DefaultValue exists, the
            // else branch runs and the field is disabled and cleared.
            if (CanOverrideSubmittedBy && String.IsNullOrEmpty(OverrideSubmittedByField.DefaultValue))
            {
                if (String.IsNullOrEmpty(OverrideSubmittedByField.CurrentValue))
                {
                    ConfigureSubmittedByField();
                }
            }
            else
            {
                OverrideSubmittedByField.IsEnabled = false;
                OverrideSubmittedByField.Clear();
            }

            // A null payload just tells listeners that the page state changed.
            _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
        }

        public String Title => Resources.FormTitleDefault;

        /// <summary>
        /// Bound by the view; the setter raises a change even when the value stays the same.
        /// </summary>
        public bool CanOverrideSubmittedBy
        {
            get { return _canOverrideSubmittedBy; }
            set
            {
                _canOverrideSubmittedBy = value;
                OnPropertyChanged(() => CanOverrideSubmittedBy);
            }
        }

        /// <summary>
        /// Picks the first field to focus, in order of precedence. An override field that already
        /// has focus keeps it. Outside triage a shown title gets focus, and in triage it gets focus
        /// only if editable. Otherwise, when creating, the author gets focus if enabled and the
        /// work type if not, and the last fallback is the title.
        /// </summary>
        public void SetFocus()
        {
            if (CanOverrideSubmittedBy && OverrideSubmittedByField.IsFocused)
            {
                return;
            }

            if (_canShowTitleField)
            {
                // Outside triage, _canShowTitleField can only be true through the edit right, so
                // this title is editable.
                if (!_context.Mode.RequiresTriage)
                {
                    TaskTitleField.IsFocused = true;
                    return;
                }

                if (_canEditTitleField)
                {
                    TaskTitleField.IsFocused = true;
                    return;
                }
            }

            if (_context.Mode.Creating)
            {
                if (AuthorField.IsEnabled)
                {
                    AuthorField.IsFocused = true;
                    return;
                }

                WorkTypeField.IsFocused = true;
                return;
            }

            TaskTitleField.IsFocused = true;
        }

        /// <summary>
        /// Bitwise flag test: a role value that includes Author among other flags still counts as
        /// author.
        /// </summary>
        public bool UserIsAuthor
        {
            get { return ((_session.SessionInfo.UserInfo.UserRole & UserRole.Author) == UserRole.Author); }
        }

        /// <summary>
        /// On disconnect, hides the author search and empties the author only when a non-author has
        /// typed text without picking a user (Id is Guid.Empty). On reconnect it reactivates the
        /// search box for non-authors but leaves SearchVisibility unchanged.
        /// </summary>
        public void ConnectionStateChanged(ConnectionStatus status)
        {
            if (status == ConnectionStatus.Disconnected)
            {
                AuthorField.SearchBoxActive = false;
                AuthorField.SearchVisibility = Visibility.Hidden;

                if (!UserIsAuthor && AuthorField.Id == Guid.Empty)
                {
                    AuthorField.Clear();
                }
            }
            else
            {
                if (!UserIsAuthor)
                {
                    AuthorField.SearchBoxActive = true;
                }
            }
        }

        /// <summary>
        /// Set true by the constructor; nothing in this class reads it.
        /// </summary>
        public bool IsInitial { get; set; }
        /// <summary>
        /// Reset to None at the start of each IsValid run; only the submitted-by check sets another
        /// value.
        /// </summary>
        public NowError ValidationError { get; set; }
        public bool Resizable => false;

        /// <summary>
        /// Locks the author, and the override field once it has a value, so neither can change
        /// after the page is left. It warns once about a past deadline, saves the work type outside
        /// triage, records the selections in the static fields, and then applies the chosen form
        /// template. It returns true on every path that completes.
        /// </summary>
        public bool OnNavigateFrom()
        {
            if (AuthorField.IsEnabled)
            {
                AuthorField.IsEnabled = false;
                AuthorField.SearchBoxActive = false;
            }

            if (!string.IsNullOrEmpty(OverrideSubmittedByField.CurrentValue))
            {
                OverrideSubmittedByField.IsEnabled = false;
                OverrideSubmittedByField.SearchBoxActive = false;
            }

            // The warning is skipped once the deadline worker reports the task as delivered.
            if (DeadlineFields.Visible && !_deadlineManagementWorker.TaskDelivered)
            {
                ShowPastDeadlineWarning();
            }

            if (!_context.Mode.RequiresTriage)
            {
                SaveWorkType();
            }

            // Must run before ApplyFormTemplate so that the names saved are the ones just selected
            // on this page.
            SaveCurrentSelection();

            ApplyFormTemplate();
            return true;
        }

        /// <summary>
        /// When override is allowed but still empty, publishes a page update so the host
        /// re-evaluates validity on arrival.
        /// </summary>
        public bool OnNavigateTo()
        {
            if (CanOverrideSubmittedBy && String.IsNullOrEmpty(OverrideSubmittedByField.CurrentValue))
            {
                _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
            }

            return true;
        }

        public bool LoadFailure => false;

        /// <summary>
        /// Handler for the context's TaskLoaded event. In edit mode it fills the summary fields
        /// from the loaded task; in creation mode it locks the author and override fields. In both
        /// modes the task then goes to the deadline worker. A null task returns before any of this.
        /// </summary>
        private void OnTaskUpdated(object sender, TaskUpdatedEventArgs e)
        {
            ITaskViewModel task = e.Task;

            if (task == null)
            {
                return;
            }

            if (!_context.Mode.Creating)
            {
                // The default is assigned first and then applied through SetDefaultIfNecessary, a
                // pattern repeated for the fields below.
                TaskTitleField.DefaultValue = task.Title;
                TaskTitleField.SetDefaultIfNecessary(true);
                TaskTitleField.IsReadOnly = !_canEditTitleField;
                TaskTitleField.IsEnabled = _canEditTitleField;

                RequestedByField.DefaultValue = task.AuthorName;
                RequestedByField.SetDefaultIfNecessary(true);

                WorkflowField.Update(task.Author);
                PrioritiesField.Update(task.Author);

                // A task with no estimate gives zero for each part; an estimate of 1.02:30:00
                // gives 1 day, 2 hours and 30 minutes. The three parts are set before
                // AcceptPendingChanges is called once.
                EffortField.SelectedDays = task.EffortEstimate?.Days ?? 0;
                EffortField.SelectedHours = task.EffortEstimate?.Hours ?? 0;
                EffortField.SelectedMinutes = task.EffortEstimate?.Minutes ?? 0;
                EffortField.AcceptPendingChanges();

                // The reference id label gets its name, value and automation id here as well as in
                // Initialise.
                ReferenceIdLabel.FieldName = Resources.ReferenceIdLabel;
                ReferenceIdLabel.DefaultValue = task.FormattedReferenceId;
                ReferenceIdLabel.AutomationId = "taskcreation_referenceid";
                ReferenceIdLabel.SetDefaultIfNecessary(false);

                // When the task has no SubmittedBy value, the author's name is shown instead.
                SubmittedByField.DefaultValue = task.SubmittedBy.HasValue ? task.SubmittedByName : task.AuthorName;
                SubmittedByField.SetDefaultIfNecessary(true);

                // The department comes from _context.Task, not from the event's task.
                DepartmentField.CurrentValue = _context.Task.AuthorDepartmentName;

                JobTitleField.CurrentValue = task.AuthorJobTitle;
                // The job title row is hidden when the task has no job title.
                JobTitleField.Visible = !string.IsNullOrEmpty(task.AuthorJobTitle);

                //Get based on author guid
                if ((OfficeField.AuthorOffice == null) && !UserIsAuthor)
                {
                    // The office is resolved only when none is set yet and the user is not an
                    // author. A task without an OfficeId has it filled from the author's user
                    // record; GetUser returns null on an API error, and the id then stays unset.
                    if (!task.OfficeId.HasValue)
                    {
                        User user = GetUser(_context.Task.Author);

                        if (user != null)
                        {
                            task.OfficeId = user.OfficeId;
                        }
                    }

                    // A null office id leaves OfficeField unchanged.
                    SetLocationDetails(task.OfficeId);
                }

                // The office is shown only when it has text and the user is not an author.
                OfficeField.Visible = (!string.IsNullOrEmpty(OfficeField.CurrentValue)) && (!UserIsAuthor);
            }
            else
            {
                // In creation mode a loaded task locks the author and submitted-by searches.
                if (AuthorField.IsEnabled)
                {
                    AuthorField.IsEnabled = false;
                    AuthorField.SearchBoxActive = false;
                }

                if (OverrideSubmittedByField.IsEnabled)
                {
                    OverrideSubmittedByField.IsEnabled = false;
                    OverrideSubmittedByField.SearchBoxActive = false;
                }
            }

            _deadlineManagementWorker.SetTask(task);
        }

        /// <summary>
        /// Subscribed only in edit mode from Initialise, and removed in Close.
        /// </summary>
        private void SubscribeToTasksUpdated()
        {
            _taskService.TasksUpdated += TaskServiceOnTasksUpdated;
        }

        private void UnsubscribeFromTasksUpdated()
        {
            _taskService.TasksUpdated -= TaskServiceOnTasksUpdated;
        }

        /// <summary>
        /// Watches server task batches for the open task. It takes the first entry with the same Id
        /// whose priority differs from the context's, and if that priority is among the task's
        /// Priorities it swaps it in and reselects it in the field. For example, context priority A
        /// and an update carrying B for the same task move the selection to B. Null entries are
        /// skipped, and nothing happens when the context task has no priority.
        /// </summary>
        private void TaskServiceOnTasksUpdated(object sender, IList<Task> tasks, Guid updateId)
        {
            if (_context.Task != null)
            {
                Task task = tasks.FirstOrDefault(x => x != null && x.Id == _context.Task.Id && _context.Task.Priority != null && x.Priority.Id != _context.Task.Priority.Id);

                if (task != null)
                {
                    IPriorityViewModel newPriorityVm = _context.Task.Priorities.FirstOrDefault(x => x.Id == task.Priority.Id);

                    if (newPriorityVm != null)
                    {
                        _context.Task.Priority = newPriorityVm;
                        // The null argument is fine because PriorityOptionsUpdated ignores its
                        // parameter.
                        PriorityOptionsUpdated(null);
                    }
                }
            }
        }

        /// <summary>
        /// Same behaviour as ConnectionStateChanged, but author status is read from the current
        /// user's Type bits instead of the session role.
        /// </summary>
        public void UpdateOfflineStatus(bool isOffline)
        {
            bool userIsAuthor = (_currentUserManager.CurrentUser.Type & (int)UserRole.Author) != 0;

            if (isOffline)
            {
                AuthorField.SearchBoxActive = false;
                AuthorField.SearchVisibility = Visibility.Hidden;

                if (!userIsAuthor && AuthorField.Id == Guid.Empty)
                {
                    AuthorField.Clear();
                }
            }
            else
            {
                if (!userIsAuthor)
                {
                    AuthorField.SearchBoxActive = true;
                }
            }
        }

        /// <summary>
        /// Entry point for each page use; it binds to the context and builds the fields for its
        /// mode. RequiresDetail gives the author-driven setup with profiling updates; otherwise a
        /// fixed, emphasized edit section is built and server task updates are watched. Handlers
        /// for priority, effort, deadline size and template options are attached in both modes.
        /// </summary>
        public void Initialise(INowContext context, TaskOptions taskOptions)
        {
            // Clearing first keeps a reused instance from listing the previous edit section's
            // fields twice.
            FormFields.Clear();
            SwitchContext(context);

            // Computed only after SwitchContext, because it needs the new context's mode.
            _canShowTitleField = _canEditTitleField || _context.Mode.RequiresTriage;

            if (taskOptions != null)
            {
                _formFieldFactory.SetTaskOptions(taskOptions);
            }

            // The worker is disabled before Prepare, so it starts from a disabled state for the
            // new mode.
            _deadlineManagementWorker.Disable();
            _deadlineManagementWorker.Prepare(_context.Mode.Creating);

            if (_context.Mode.RequiresDetail)
            {
                // The three fields are registered before any Update call, so the updater knows
                // what to refresh for the chosen author.
                _fieldUpdater.RegisterProfilingField(WorkTypeField);
                _fieldUpdater.RegisterProfilingField(WorkflowField);

                _fieldUpdater.RegisterProfilingField(
                    (IMultipleChoiceFormField<PriorityFormFieldOption>)PrioritiesField);

                if (UserIsAuthor)
                {
                    // An author-role user needs no author choice, so profiling starts at once with
                    // Guid.Empty, the same value ConfigureAuthorField passes for that case.
                    _fieldUpdater.Update(Guid.Empty);
                }

                // Must be set before ConfigureSubmittedByField, which returns early when it is
                // false.
                CanOverrideSubmittedBy = !_context.Mode.RequiresTriage &&
                                         !UserIsAuthor &&
                                         _rightsService.UserHasRight(PelriRo.UserRights.OverrideSubmittedBy);

                // A preset requester scopes the template list to that author.
                if (_context.RequestedBy != null)
                {
                    FormTemplateField.SetAuthor(_context.RequestedBy.Id);
                }

                ConfigureAuthorField();
                ConfigureSubmittedByField();

                WorkTypeField.SelectedItemUpdated += OnWorkTypeChanged;

                RequestedDeadlineField.DateUpdated += OnRequestedDeadlineChanged;

                AuthorField.FieldName = FormsResources.RequestedBy;

                TaskTitleField.Visible = _canShowTitleField;
            }
            else
            {
                EmphasizedSection = true;
                Name = Resources.EditTaskSectionHeader;

                // FormFields lists the fields in the order of these Add calls.
                FormFields.Add(ReferenceIdLabel);
                FormFields.Add(RequestedByField);
                FormFields.Add(OfficeField);
                FormFields.Add(DepartmentField);
                FormFields.Add(JobTitleField);
                FormFields.Add(SubmittedByField);
                FormFields.Add(TaskTitleField);
                FormFields.Add(EffortField);
                FormFields.Add(WorkflowField);
                FormFields.Add(DeadlineSectionHeader);
                FormFields.Add(RequestedDeadlineField);
                FormFields.Add(PrioritiesField);
                FormFields.Add(DeadlineFields);
                ReferenceIdLabel.AutomationId = "taskcreation_referenceid";

                // Chained assignment: the title becomes required, focused and visible in one
                // statement.
                TaskTitleField.IsRequired = TaskTitleField.IsFocused = TaskTitleField.Visible = true;

                SubscribeToTasksUpdated();
            }

            if (_context.Mode.Creating)
            {
                // In creation the user must always pick the deadline date; in edit mode only in
                // triage.
                PrioritiesField.DatePicker.UserNeedsToSetDate = true;
            }
            else
            {
                PrioritiesField.UserNeedsToSetDate = _context.Mode.RequiresTriage;

                // Only edit mode restores the task's saved priority and workflow when their option
                // lists reload.
                PrioritiesField.FieldOptionsUpdated += PriorityOptionsUpdated;
                WorkflowField.FieldOptionsUpdated += WorkflowOptionsUpdated;
                WorkflowField.SelectedItemUpdated += OnWorkFlowChanged;
            }

            DeadlineFields.SizeChanged += SizeChanged;

            EffortField.Visible = _rightsService.UserHasRight(PelriRo.UserRights.ShowEffortEstimate);
            EffortField.IsEnabled = _rightsService.UserHasRight(PelriRo.UserRights.EditEffortEstimate);
            EffortField.EffortChanged += OnEffortChanged;

            FormTemplateField.Visible = _canShowFormTemplateFormField;
            FormTemplateField.FieldOptionsUpdated += ApplySavedFormTemplateFormFieldSelection;

            PrioritiesField.SelectedItemUpdated += OnPriorityChanged;
            // A date change needs no handling here beyond asking the host to refresh.
            PrioritiesField.SelectedDateChanged += ()
                =>
                _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);

        }

        /// <summary>
        /// A change in the deadline fields' size only triggers a page refresh.
        /// </summary>
        private void SizeChanged()
        {
            _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
        }

        /// <summary>
        /// Runs when the template options reload. The template saved by an earlier page is restored
        /// by DisplayName only if the work type saved with it equals the current one. For example,
        /// saved work type W with template T and a reload under W selects T, while a reload under
        /// another work type does not. Any case that leaves no selection falls back to the first
        /// item, or null when the list is empty.
        /// </summary>
        private void ApplySavedFormTemplateFormFieldSelection(IMultipleChoiceFormField<FormTemplateFormFieldOption> formFieldOption)
        {
            if (!string.IsNullOrEmpty(_savedFormTemplateFormFieldOptionValue))
            {
                if (_savedWorkTypeFormFieldValue == WorkTypeField.CurrentValue)
                {
                    FormTemplateField.SelectedItem = FormTemplateField.Items.FirstOrDefault(
                           x => x.DisplayName == _savedFormTemplateFormFieldOptionValue);
                }
            }

            if (FormTemplateField.SelectedItem == null && FormTemplateField.Items != null)
            {
                FormTemplateField.SelectedItem = FormTemplateField.Items.FirstOrDefault();
            }
        }

        /// <summary>
        /// Stores names, not ids, in the static fields; the template is later matched by
        /// DisplayName.
        /// </summary>
        private void SaveCurrentSelection()
        {
            _savedWorkTypeFormFieldValue = WorkTypeField.CurrentValue;
            _savedFormTemplateFormFieldOptionValue = FormTemplateField.CurrentValue;
        }

        /// <summary>
        /// Only priorities that escalate at a date and time need a due-by. The calendar opens only
        /// outside the PerformIwr window.
        /// </summary>
        private void OnPriorityChanged(PriorityFormFieldOption priorityFormFieldOption)
        {
            if (priorityFormFieldOption.EscalateType == EscalateType.DateTime)
            {
                PrioritiesField.SetDefaultDueBy();

                if (_autoExpandCalendarPicker)
                {
                    PrioritiesField.IsShowingCalendar = true;
                }
            }
        }

        /// <summary>
        /// Edit mode only. A null option is ignored; otherwise the new workflow id is broadcast.
        /// </summary>
        private void OnWorkFlowChanged(WorkflowFormFieldOption workflowFormFieldOption)
        {
            if (workflowFormFieldOption != null)
            {
                _eventAggregator.GetEvent<WorkflowChangedEvent>()
                    .Publish(new WorkflowChangedEventArgs { WorkflowId = workflowFormFieldOption.Id });
            }
        }

        /// <summary>
        /// Raised from OnWorkTypeChanged so the view can rebind.
        /// </summary>
        public bool IsWorkTypeSelected => WorkTypeField.SelectedItem != null;

        /// <summary>
        /// Cascade for a work type selection, also called by OnFieldUpdatesComplete with the
        /// current selection, which may be null. A non-null option resets the deadline operation,
        /// informs the worker, applies default priority and workflow, loads the default effort,
        /// broadcasts the change and recomputes the due-by. Null or not, the template selection is
        /// cleared and reloaded for the work type, and the page is refreshed.
        /// </summary>
        private void OnWorkTypeChanged(WorkTypeFormFieldOption workTypeOption)
        {
            if (workTypeOption != null)
            {
                DeadlineFields.DeadlineOperation = DeadlineOperation.Default;
                _deadlineManagementWorker.WorkTypeSelected(workTypeOption);
                PerformIwr(workTypeOption);

                // Detaching the handler keeps each of the three assignments from firing
                // OnEffortChanged; the default estimate is pushed to both deadline fields directly
                // below.
                EffortField.EffortChanged -= OnEffortChanged;
                EffortField.SelectedDays = workTypeOption.DefaultEffortEstimate.Days;
                EffortField.SelectedHours = workTypeOption.DefaultEffortEstimate.Hours;
                EffortField.SelectedMinutes = workTypeOption.DefaultEffortEstimate.Minutes;
                EffortField.EffortChanged += OnEffortChanged;

                _eventAggregator.GetEvent<WorkTypeChangedEvent>().Publish(workTypeOption);

                PrioritiesField.EffortEstimate = workTypeOption.DefaultEffortEstimate;
                RequestedDeadlineField.EffortEstimate = workTypeOption.DefaultEffortEstimate;
                PrioritiesField.SetDefaultDueBy();
            }

            // The template is cleared even when the option is null.
            FormTemplateField.IsEnabled = false;
            FormTemplateField.SelectedItem = null;

            if (_canShowFormTemplateFormField)
            {
                FormTemplateField.Visible = _canShowFormTemplateFormField;

                if (workTypeOption != null)
                {
                    FormTemplateField.SetWorkType(workTypeOption);
                }
            }

            _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
            OnPropertyChanged(() => IsWorkTypeSelected);
        }

        /// <summary>
        /// Clears the requested deadline and then applies the work type's default priority and
        /// workflow, with the auto-expand flag off the whole time.
        /// </summary>
        private void PerformIwr(WorkTypeFormFieldOption selectedWorkType)
        {
            _autoExpandCalendarPicker = false;
            RequestedDeadlineField.CurrentValue = null;

            PerformPriorityIwr(selectedWorkType.PriorityId, selectedWorkType.DeadlineManagement);
            PerformWorkflowIwr(selectedWorkType.WorkflowId);

            _autoExpandCalendarPicker = true;
        }
        /// <summary>
        /// A set priority id selects that option. Without one, the options are reloaded when
        /// nothing is selected or when deadline management is on; for example, an empty id with
        /// deadline management reloads even if a priority is already chosen.
        /// </summary>
        private void PerformPriorityIwr(Guid priorityId, bool isDeadlineManagement)
        {
            // Each work type change makes the user pick the deadline date again.
            PrioritiesField.DatePicker.UserNeedsToSetDate = true;

            if (priorityId != Guid.Empty)
            {
                PrioritiesField.SetItemByOptionId(priorityId);
            }
            else if (PrioritiesField.SelectedItem == null || isDeadlineManagement)
            {
                PrioritiesField.LoadFieldData();
            }
        }

        /// <summary>
        /// Same rule as for priority, without the deadline management case.
        /// </summary>
        private void PerformWorkflowIwr(Guid workflowId)
        {
            if (workflowId != Guid.Empty)
            {
                WorkflowField.SetItemByOptionId(workflowId);
            }
            else if (WorkflowField.SelectedItem == null)
            {
                WorkflowField.LoadFieldData();
            }
        }

        /// <summary>
        /// Copies the requested date into the priority picker, but only while the deadline fields
        /// are visible; a null date is ignored.
        /// </summary>
        private void OnRequestedDeadlineChanged(DateTime? dateTime)
        {
            if (dateTime.HasValue && DeadlineFields.Visible)
            {
                PrioritiesField.SelectedDateTime = dateTime.Value;
            }
        }

        /// <summary>
        /// Returns null when the retain setting is off, so ConfigureAuthorField then clears the
        /// author.
        /// </summary>
        public UserSearchFieldOption GetPersistedAuthorDetails()
        {
            if (!_retainPersistAuthor)
            {
                return null;
            }

            return _persistedAuthorDataProvider.GetPersistedAuthorDetails();
        }

        /// <summary>
        /// Does nothing unless the retain setting is on.
        /// </summary>
        private void SaveAuthorForSecretary(UserSearchFieldOption author)
        {
            if (!_retainPersistAuthor)
            {
                return;
            }

            _persistedAuthorDataProvider.SaveAuthorForSecretary(author);
        }

        /// <summary>
        /// After the workflow list reloads in edit mode, it reselects the task's workflow, or
        /// passes Guid.Empty when the task has none, and accepts it as the baseline.
        /// </summary>
        private void WorkflowOptionsUpdated(
            IMultipleChoiceFormField<WorkflowFormFieldOption> multipleChoiceFormField)
        {
            WorkflowField.SetItemByOptionId(_context.Task.Workflow?.Id ?? Guid.Empty);
            WorkflowField.AcceptPendingChanges();
        }

        /// <summary>
        /// Keeps the priority and requested deadline calculations in step with the effort the user
        /// enters.
        /// </summary>
        private void OnEffortChanged(object sender, EventArgs args)
        {
            var effortEstimate = EffortField.GetEffort();

            PrioritiesField.EffortEstimate = effortEstimate;
            RequestedDeadlineField.EffortEstimate = effortEstimate;
        }

        /// <summary>
        /// The parameter is unused; every reload just restores the task's stored priority.
        /// </summary>
        private void PriorityOptionsUpdated(
            IMultipleChoiceFormField<PriorityFormFieldOption> multipleChoiceFormField)
        {
            ResetPrioritySelection();
        }

        /// <summary>
        /// Reselects the task's stored priority. A stored escalate time is held in UTC and shown in
        /// local time, the reverse of SavePriority. The calendar and popup are closed before the
        /// values are accepted.
        /// </summary>
        private void ResetPrioritySelection()
        {
            PrioritiesField.SetItemByOptionId(_context.Task.Priority.Id);

            if (_context.Task.PriorityEscalate != null)
            {
                PrioritiesField.DatePicker.SelectedDateTime =
                    _context.Task.PriorityEscalate.Value.ToLocalTime();

                PrioritiesField.IsShowingCalendar = false;
                PrioritiesField.IsShowingPopup = false;
            }

            PrioritiesField.AcceptPendingChanges();
        }

        /// <summary>
        /// Three cases. A preset requester locks the field to that user and profiles for their id.
        /// An author-role user is locked to themselves and profiled with Guid.Empty. Anyone else
        /// gets an editable search, prefilled from the persisted author when the setting allows, or
        /// cleared when not. The two handlers are attached on every call.
        /// </summary>
        private void ConfigureAuthorField()
        {
            AuthorField.SearchUpdated += OnSearchUpdated;
            AuthorField.ResetOtherFields += OnResetOtherFields;
            AuthorField.TaskType = TaskType.Task;

            if (_context.RequestedBy != null)
            {
                AuthorField.Id = _context.RequestedBy.Id;
                AuthorField.CurrentValue = _context.RequestedBy.DisplayName;
                AuthorField.IsEnabled = false;
                AuthorField.SearchBoxActive = false;
                _fieldUpdater.Update(_context.RequestedBy.Id);
                return;
            }

            if (UserIsAuthor)
            {
                AuthorField.IsEnabled = false;
                AuthorField.SearchBoxActive = false;
                User currentUser = _currentUserManager.CurrentUser;
                AuthorField.CurrentValue = currentUser.DisplayName;
                _fieldUpdater.Update(Guid.Empty);
            }
            else
            {
                AuthorField.IsEnabled = true;
                AuthorField.SearchBoxActive = true;
                UserSearchFieldOption author = GetPersistedAuthorDetails();

                if (author != null)
                {
                    _fieldUpdater.Update(author.Id);
                    AuthorField.Id = author.Id;
                    // The id is stored before SearchItemSelected, and the search list is collapsed
                    // because an author is already chosen.
                    AuthorField.SearchItemSelected(author);

                    AuthorField.SearchVisibility = Visibility.Collapsed;
                    FormTemplateField.SetAuthor(AuthorField.Id);

                    // Prefilling also fills in the author's office.
                    SetLocationDetails(author.OfficeId);
                }
                else
                {
                    AuthorField.Clear();
                    AuthorField.CurrentValue = string.Empty;
                    AuthorField.SearchVisibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Returns at once when override is not allowed. Otherwise the field is enabled, its search
        /// handlers attached and its value cleared, and the choice starts out invalid until a user
        /// is picked.
        /// </summary>
        private void ConfigureSubmittedByField()
        {
            if (!CanOverrideSubmittedBy)
            {
                return;
            }

            _submittedByIsValid = false;
            OverrideSubmittedByField.IsEnabled = true;
            OverrideSubmittedByField.SearchUpdated += OnOverrideSubmittedByUpdated;
            OverrideSubmittedByField.SearchStarted += OnOverrideSubmittedByStarted;

            OverrideSubmittedByField.Clear();
        }

        /// <summary>
        /// Starting a new search invalidates any earlier choice until a result is picked.
        /// </summary>
        private void OnOverrideSubmittedByStarted(object sender, EventArgs e)
        {
            _submittedByIsValid = false;
            _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
        }

        /// <summary>
        /// Only a UserSearchFieldOption makes the choice valid, and its id and name are copied into
        /// the field. Any other value, or null, leaves it invalid. The page is refreshed either
        /// way.
        /// </summary>
        private void OnOverrideSubmittedByUpdated(object sender, FormFieldOption selectedItem)
        {
            _submittedByIsValid = false;

            if (selectedItem is UserSearchFieldOption option)
            {
                OverrideSubmittedByField.Id = option.Id;
                OverrideSubmittedByField.CurrentValue = option.DisplayName;
                _submittedByIsValid = true;
            }

            _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
        }

        /// <summary>
        /// Detaches the handlers this instance attached and closes the deadline worker. When
        /// saving, it warns about a past deadline once and then writes priority, workflow, effort,
        /// deadline data, work type and title into the context's task, in that order.
        /// </summary>
        public void Close(bool saveChanges)
        {
            UnsubscribeFromTasksUpdated();

            // These members are delegate values, so each is checked for null before a handler is
            // removed.
            if (AuthorField?.SearchUpdated != null)
            {
                AuthorField.SearchUpdated -= OnSearchUpdated;
            }

            if (AuthorField?.ResetOtherFields != null)
            {
                AuthorField.ResetOtherFields -= OnResetOtherFields;
            }

            if (OverrideSubmittedByField?.SearchUpdated != null)
            {
                OverrideSubmittedByField.SearchUpdated -= OnOverrideSubmittedByUpdated;
            }

            if (WorkTypeField.SelectedItemUpdated != null)
            {
                WorkTypeField.SelectedItemUpdated -= OnWorkTypeChanged;
            }

            if (PrioritiesField.FieldOptionsUpdated != null)
            {
                PrioritiesField.FieldOptionsUpdated -= PriorityOptionsUpdated;
            }

            if (WorkflowField.FieldOptionsUpdated != null)
            {
                WorkflowField.FieldOptionsUpdated -= WorkflowOptionsUpdated;
            }

            if (_fieldUpdater.UpdateComplete != null)
            {
                _fieldUpdater.UpdateComplete -= OnFieldUpdatesComplete;
            }

            if (DeadlineFields.SizeChanged != null)
            {
                DeadlineFields.SizeChanged -= SizeChanged;
            }

            if (PrioritiesField?.SelectedItemUpdated != null)
            {
                PrioritiesField.SelectedItemUpdated -= OnPriorityChanged;
            }

            _deadlineManagementWorker.Close();
            EffortField.EffortChanged -= OnEffortChanged;
            _rightsService.RightsModified -= RightsServiceOnRightsModified;
            // Assigning null drops every handler on DateUpdated, not only this instance's.
            RequestedDeadlineField.DateUpdated = null;

            if (saveChanges)
            {
                if (DeadlineFields.Visible && !_deadlineManagementWorker.TaskDelivered)
                {
                    ShowPastDeadlineWarning();
                }

                SavePriority();
                SaveWorkflow();
                SaveEffortEstimate();

                _deadlineManagementWorker.Save();

                if (_context.Mode.RequiresDetail)
                {
                    SaveWorkType();
                }

                // When not creating, this replaces any title that SaveWorkType set just before.
                if (!_context.Mode.Creating)
                {
                    _context.Task.Title = TaskTitleField.CustomProfilingFieldValue;
                }
            }
        }

        /// <summary>
        /// Raises the past due-by notification at most once per instance, even though both
        /// OnNavigateFrom and Close call it.
        /// </summary>
        private void ShowPastDeadlineWarning()
        {
            if (PrioritiesField.Validate() == DateValidationResult.ValidDateInPast && !_dueByPastWarningShown)
            {
                _dueByPastWarningShown = true;
                _notificationService.RaiseNotification(NowErrorLookup.GetNotification(NowError.DueByCannotBeInPast));
            }
        }

        /// <summary>
        /// Checks the page in a fixed order and stops at the first failure, focusing that field: a
        /// blank priority date, no workflow, then either a missing work type and an invalid
        /// submitted-by override (detail mode) or a blank title (edit mode), and finally deadline
        /// management. Only the submitted-by failure sets a ValidationError.
        /// </summary>
        public bool IsValid(IValidationContext validationContext)
        {
            ValidationError = NowError.None;

            // Set before Validate so the priority check knows whether the task is being created.
            PrioritiesField.IsCreate = _context.Mode.Creating;

            if (PrioritiesField.Validate() == DateValidationResult.Blank)
            {
                PrioritiesField.IsFocused = true;
                return false;
            }

            if (WorkflowField.SelectedItem == null)
            {
                WorkflowField.IsFocused = true;
                return false;
            }

            if (_context.Mode.RequiresDetail)
            {
                if (WorkTypeField.SelectedItem == null)
                {
                    WorkTypeField.IsFocused = true;
                    return false;
                }

                if (CanOverrideSubmittedBy && OverrideSubmittedByField.IsEnabled && !_submittedByIsValid)
                {
                    OverrideSubmittedByField.IsFocused = true;
                    ValidationError = NowError.SubmittedByUserNoRightsToTaskWorkType;
                    return false;
                }
            }
            else if (string.IsNullOrWhiteSpace(TaskTitleField.CustomProfilingFieldValue))
            {
                TaskTitleField.IsFocused = true;
                return false;
            }

            // The deadline worker validates only when the task's work type uses deadline
            // management; a missing workflow state gives it a null status.
            if (_context.Task != null && _context.Task.WorkType?.DeadlineManagement == true)
            {
                if (!_deadlineManagementWorker.Validate(validationContext?.SelectedWorkflowState?.Status))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when any of six fields has unsaved changes; the author, work type, template and
        /// submitted-by fields do not affect it.
        /// </summary>
        public bool Modified =>
            TaskTitleField.IsDirty || PrioritiesField.IsDirty || WorkflowField.IsDirty ||
            EffortField.IsDirty  || RequestedDeadlineField.IsDirty || DeadlineFields.IsDirty;

        /// <summary>
        /// Resets everything that depends on the author: work type, workflow, priority, template,
        /// requested deadline and office are cleared and disabled where they can be. Effort goes
        /// back to the first entry of each list, so Days, Hours and Minutes must each have at least
        /// one entry.
        /// </summary>
        private void RefreshFields()
        {
            WorkTypeField.IsEnabled = false;
            WorkTypeField.SelectedItem = null;

            WorkflowField.IsEnabled = false;
            WorkflowField.SelectedItem = null;

            PrioritiesField.SelectedItem = null;
            PrioritiesField.IsEnabled = false;
            PrioritiesField.IsShowingPopup = false;
            PrioritiesField.IsShowingCalendar = false;

            EffortField.SelectedDays = EffortField.Days[0];
            EffortField.SelectedHours = EffortField.Hours[0];
            EffortField.SelectedMinutes = EffortField.Minutes[0];

            FormTemplateField.IsEnabled = false;
            FormTemplateField.SelectedItem = null;
            RequestedDeadlineField.CurrentValue = null;
            OfficeField.CurrentValue = null;

            _eventAggregator.GetEvent<PageUpdateEvent>().Publish(null);
        }

        /// <summary>
        /// A new author resets the dependent fields before anything else. A picked user then starts
        /// profiling for that id, is stored and persisted, scopes the templates and, for
        /// non-authors, fills in the office. Any other selection leaves the fields reset.
        /// </summary>
        private void OnSearchUpdated(object source, FormFieldOption selectedItem)
        {
            RefreshFields();
            var option = selectedItem as UserSearchFieldOption;

            if (option != null)
            {
                _fieldUpdater.Update(option.Id);
                AuthorField.Id = option.Id;

                SaveAuthorForSecretary(option);

                FormTemplateField.SetAuthor(AuthorField.Id);

                if (!UserIsAuthor)
                {
                    SetLocationDetails(option.OfficeId);
                }
            }
        }

        /// <summary>
        /// Clearing or resetting the author empties the dependent fields in the same way as a new
        /// pick.
        /// </summary>
        private void OnResetOtherFields(object sender, EventArgs e)
        {
            RefreshFields();
        }

        /// <summary>
        /// A null id leaves the office unchanged. An API failure goes to the error dispatcher,
        /// whose callback brings the task window forward.
        /// </summary>
        private void SetLocationDetails(Guid? officeId)
        {
            try
            {
                if (officeId.HasValue)
                {
                    OfficeField.AuthorOffice = _companyService.GetOfficeById(officeId.Value);
                }
            }
            catch (ApiException)
            {
                _errorDispatcher.DispatchTaskError(null, ErrorCode.CommitOfTaskModificationsFailed,
                    TaskAction.Modified, p => { ShowActiveTask(); });
            }
        }

        /// <summary>
        /// The window is restored and activated only when it is visible.
        /// </summary>
        private void ShowActiveTask()
        {
            var taskWindow = _taskWindowView();

            if (taskWindow.Visibility == Visibility.Visible)
            {
                taskWindow.WindowState = WindowState.Normal;
                taskWindow.Activate();
            }
        }

        /// <summary>
        /// Returns null instead of propagating an API error, so callers treat a failed lookup like
        /// a missing user.
        /// </summary>
        private User GetUser(Guid userId)
        {
            try
            {
                return _userService.GetUser(userId, true);
            }
            catch (ApiException)
            {
                return null;
            }
        }

        /// <summary>
        /// Set only by ShowPastDeadlineWarning; never reset within an instance.
        /// </summary>
        private bool _dueByPastWarningShown;

        /// <summary>
        /// Runs when the profiling updater finishes for an author. Outside triage it picks a
        /// default work type, then runs the work type cascade for whatever is selected, accepts the
        /// five fields' values as the new baseline, and runs IsValid so the first incomplete field
        /// gets focus.
        /// </summary>
        private void OnFieldUpdatesComplete()
        {
            if (!_context.Mode.RequiresTriage)
            {
                WorkTypeField.SetDefaultIfNecessary(false);
            }

            OnWorkTypeChanged(WorkTypeField.SelectedItem);

            WorkTypeField.AcceptPendingChanges();
            WorkflowField.AcceptPendingChanges();
            PrioritiesField.AcceptPendingChanges();
            EffortField.AcceptPendingChanges();
            DeadlineFields.AcceptPendingChanges();

            IsValid(new ValidationContext(null));
        }

        /// <summary>
        /// For author-role users neither the on-behalf author nor SubmittedBy is set. For others
        /// the task is made on behalf of the picked author and submitted by the override user when
        /// override is allowed, else by the current user.
        /// </summary>
        public ITaskParameters GetTaskParameters()
        {
            TaskParameters taskParameters = new TaskParameters();

            if (!UserIsAuthor)
            {
                taskParameters.CreateOnBehalfOf = AuthorField.Id;

                if (CanOverrideSubmittedBy)
                {
                    taskParameters.SubmittedBy = OverrideSubmittedByField.Id;
                }
                else
                {
                    taskParameters.SubmittedBy = _currentUserManager.CurrentUser.UserGuid;
                }
            }

            // An editable, non-blank title is used as typed; otherwise the title is the work
            // type's display name, a space and the current time in the culture's general "G"
            // format. That fallback reads WorkTypeField.SelectedItem directly, so a work type must
            // be selected.
            taskParameters.Title = _canEditTitleField && !string.IsNullOrWhiteSpace(TaskTitleField.CurrentValue)
                ? TaskTitleField?.CurrentValue
                : $"{WorkTypeField.SelectedItem.DisplayName} {_dateTimeWrapper.Now:G}";

            taskParameters.WorkTypeId = WorkTypeField.SelectedItem?.Id;

            return taskParameters;
        }

        /// <summary>
        /// Builds a fresh priority view model from the selected option's id and escalate type. For
        /// a date-time priority it also stores the picked time in UTC as both escalate and
        /// required-by times, the current UTC offset in minutes (+01:00 gives 60, -05:00 gives
        /// -300) and a date-time escalate indicator. No selection leaves the task unchanged.
        /// </summary>
        private void SavePriority()
        {
            PriorityFormFieldOption selectedPriority = PrioritiesField.SelectedItem;

            if (selectedPriority != null)
            {
                _context.Task.Priority = new PriorityViewModel(new Priority { Id = selectedPriority.Id, EscalateType = (int)selectedPriority.EscalateType });

                if (_context.Task.Priority.Priority.EscalateType == (int)EscalateType.DateTime)
                {
                    _context.Task.PriorityEscalate = PrioritiesField.DatePicker.SelectedDateTime.ToUniversalTime();
                    _context.Task.RequiredBy = PrioritiesField.DatePicker.SelectedDateTime.ToUniversalTime();
                    // The offset is taken for the current moment, not for the picked date.
                    _context.Task.SourceTimeZone = (int)_timeZoneWrapper.CurrentTimeZone.GetUtcOffset(DateTime.Now).TotalMinutes;
                    _context.Task.EscalateIndicator = new EscalateIndicator { Id = (int)EscalateType.DateTime };
                }
            }
        }

        /// <summary>
        /// In edit mode an unchanged workflow is left alone. Otherwise the task's workflow becomes
        /// the matching entry in its Workflows list, or null when there is no match.
        /// </summary>
        private void SaveWorkflow()
        {
            WorkflowFormFieldOption workflowFieldOption = WorkflowField.SelectedItem;

            if (workflowFieldOption != null)
            {
                if (!_context.Mode.Creating && _context.Task.Workflow?.Id == workflowFieldOption.Id)
                {
                    return;
                }

                _context.Task.Workflow = _context.Task.Workflows.FirstOrDefault(x => x.Id == workflowFieldOption.Id);
            }
        }

        /// <summary>
        /// Looks up the selected work type in the task's WorkTypes list and sets the title by the
        /// same rule as GetTaskParameters, except that it tests _canShowTitleField. So a visible
        /// read-only title in triage keeps its text.
        /// </summary>
        private void SaveWorkType()
        {
            WorkTypeFormFieldOption workType = WorkTypeField.SelectedItem;

            if (workType != null)
            {
                _context.Task.WorkType = _context.Task.WorkTypes.FirstOrDefault(x => x.Id == workType.Id);
                _context.Task.Title = _canShowTitleField && !string.IsNullOrWhiteSpace(TaskTitleField.CurrentValue)
                ? TaskTitleField?.CurrentValue
                : $"{workType.DisplayName} {_dateTimeWrapper.Now:G}";
            }
        }

        /// <summary>
        /// Saved only when the effort field is both visible and enabled; 2 days, 3 hours and 15
        /// minutes become 2.03:15:00.
        /// </summary>
        private void SaveEffortEstimate()
        {
            if (EffortField.Visible && EffortField.IsEnabled)
            {
                _context.Task.EffortEstimate = new TimeSpan(EffortField.SelectedDays,
                    EffortField.SelectedHours, EffortField.SelectedMinutes, 0);
            }
        }

        /// <summary>
        /// Applies the selected template when it has a reference. A FormsException shows its
        /// message as a warning and still publishes FormTemplateApplied. An out-of-date reference
        /// shows a deleted-template warning without publishing. Other API errors propagate to the
        /// caller.
        /// </summary>
        private void ApplyFormTemplate()
        {
            FormTemplateFormFieldOption selectedFormTemplateFormFieldOption = FormTemplateField.SelectedItem;

            if (selectedFormTemplateFormFieldOption?.FormTemplateRef != null)
            {
                try
                {
                    _formController.ApplyFormTemplate(selectedFormTemplateFormFieldOption.FormTemplateRef);

                    _eventAggregator.GetEvent<FormTemplateApplied>().Publish(selectedFormTemplateFormFieldOption.FormTemplateRef);
                }
                catch (FormsException fe)
                {
                    DetailedNotification dn =
                        new DetailedNotification()
                        {
                            MessageType = MessageType.Warning,
                            Title = Resources.AppTitle,
                            Caption = Resources.FormTemplateContent,
                            Content = fe.Message
                        };

                    _notificationService.RaiseNotification(dn);
                    _eventAggregator.GetEvent<FormTemplateApplied>().Publish(selectedFormTemplateFormFieldOption.FormTemplateRef);
                }
                catch (ApiException ex) when (ex.ErrorCode == ErrorCode.FormTemplateRefOutOfDate)
                {
                    DetailedNotification dn =
                        new DetailedNotification()
                        {
                            MessageType = MessageType.Warning,
                            Title = Resources.AppTitle,
                            Caption = selectedFormTemplateFormFieldOption.FormTemplateRef.FormTemplateName,
                            Content = Resources.FormTemplateAlreadyDeleted
                        };

                    _notificationService.RaiseNotification(dn);
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The field properties are assigned once in InitializeFieldViewModels; the private setters
        /// keep outside code from replacing them.
        /// </summary>
        public IMultipleChoiceFormField<WorkTypeFormFieldOption> WorkTypeField { get; private set; }

        public IEffortFieldViewModel EffortField { get; private set; }

        public IMultipleChoiceFormField<WorkflowFormFieldOption> WorkflowField { get; private set; }

        public IPrioritiesFormField PrioritiesField { get; private set; }

        public IDeadlineFieldsViewModel DeadlineFields { get; private set; }

        public IAuthorFormField AuthorField { get; private set; }

        public ISecretaryFormField OverrideSubmittedByField { get; private set; }

        public IFormTemplateBaseFormField FormTemplateField { get; private set; }

        /// <summary>
        /// These four fields appear only in the edit section Initialise builds.
        /// </summary>
        private IFormField RequestedByField { get; set; }

        private IFormField SubmittedByField { get; set; }

        private ISingleItemFieldViewModel<string> JobTitleField { get; set; }

        private ISingleItemFieldViewModel<string> DepartmentField { get; set; }

        public IOfficeViewModel OfficeField { get; set; }

        public ISingleItemFieldViewModel<string> TaskTitleField { get; set; }

        private IFormField ReferenceIdLabel { get; set; }

        public IRequestedDeadlineSelectionViewModel RequestedDeadlineField { get; private set; }

        public ISectionHeaderFieldViewModel DeadlineSectionHeader { get; set; }

        private Visibility _visibility;
        /// <summary>
        /// Raises a property change on every set.
        /// </summary>
        public Visibility Visibility
        {
            get => _visibility;
            set
            {
                _visibility = value;
                OnPropertyChanged(()=> Visibility);
            }
        }

        public INowContext Context => _context;

        /// <summary>
        /// Moves the TaskLoaded subscription from the previous context to the new one, so only the
        /// current context's loads reach OnTaskUpdated. The new context is used without a null
        /// check.
        /// </summary>
        private void SwitchContext(INowContext context)
        {
            if (_context != null)
            {
                _context.TaskLoaded -= OnTaskUpdated;
            }

            _context = context;
            _context.TaskLoaded += OnTaskUpdated;
        }

        #endregion
    }
}
