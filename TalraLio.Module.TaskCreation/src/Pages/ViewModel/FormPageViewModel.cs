/*
 * Drives a page that loads a dynamic task form, shows it in sections and saves the entered data
 * back onto the task. Initialise must run first: it sets the context whose TaskLoaded event drives
 * OnTaskUpdated, which either fills the header fields or starts a form load. A work type change
 * from the event aggregator also starts a load. When the controller reports the built form,
 * OnFormCreated swaps in its sections, and in creating mode it puts the header section first.
 * Close copies the form data into the task's custom attributes and detaches every handler that the
 * constructor and SwitchContext attached.
 */
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Comms.Session.States;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Forms.Events;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Forms.ViewModels;
using TalraLio.Client.Models;
using TalraLio.Common;
using TalraLio.Common.Threading;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Events;
using TalraLio.Module.TaskCreation.Properties;
using TalraLio.NetCommon;
using TalraLio.Now.Infrastructure;
using TalraLio.Now.Infrastructure.Events;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TalraLio.Module.TaskCreation.Pages.ViewModel
{
    public class FormPageViewModel : BindableBase, IFormPageViewModel
    {
        /// <summary>
        /// Custom-attribute key whose value, when it parses as a Guid, names a saved form instance.
        /// OnTaskUpdated then loads that instance instead of the work type's blank form.
        /// </summary>
        private const string FORMINSTANCEKEY = "BHFormInstanceId";

        private readonly IFormController _formController;
        private readonly INotificationService _notificationService;
        private readonly IInteractionRequestService _interactionRequestService;
        private readonly IFormFieldFactory _formFieldFactory;
        private readonly ICancellationTokenProvider _cancellationTokenProvider;
        private readonly IEventAggregator _eventAggregator;
        private readonly IUserRightService _userRightsService;
        private readonly IUserService _userService;
        private readonly ICompanyService _companyService;
        private readonly ILoggerService _logger;

        /// <summary>
        /// Sections currently bound to the view; this stays null until the first form has been
        /// created.
        /// </summary>
        private ObservableCollection<ISectionViewModel> _sectionViewModels;
        /// <summary>
        /// Token for the load in progress. LoadForm replaces it and cancels the old one if a load
        /// is still running. OnFormCreated clears it.
        /// </summary>
        private ICancellationToken _cancelToken;
        private IFormField _referenceIdField;
        private IFormField _authorJobTitleField;
        private IFormField _authorDepartmentField;
        private IFormField _authorOfficeField;
        /// <summary>
        /// Header section holding the reference id and the author office, department and job title
        /// fields. It is built only in detail modes.
        /// </summary>
        private ISectionViewModel _titleSection;
        private string _title;
        private bool _isLoading;
        private bool _loadFailure;
        private bool _isVersionInCompatible;
        private Visibility _visibility;
        private readonly SubscriptionToken _subToken;
        private IInteractionRequest _userInputRequest;
        private readonly ISession _session;
        private bool _isConnected;
        /// <summary>
        /// Name of the last applied template, offered as the starting input when the user saves a
        /// new template.
        /// </summary>
        private string _formTemplateName;
        /// <summary>
        /// Last work type chosen by the user. SaveFormTemplate falls back to it when the task has
        /// no work type yet.
        /// </summary>
        private WorkTypeFormFieldOption _selectedWorkType;
        private INowContext _context;

        public FormPageViewModel(ISession session,
            IFormController formController,
            IEventAggregator eventAggregator,
            ICancellationTokenProvider cancellationTokenProvider,
            IFormFieldFactory formFieldFactory,
            INotificationService notificationService,
            IThreadOptionProvider threadOptionProvider,
            IInteractionRequestService interactionRequestService)
        {
            _session = session;
            _notificationService = notificationService;
            _interactionRequestService = interactionRequestService;
            _formFieldFactory = formFieldFactory;
            _cancellationTokenProvider = cancellationTokenProvider;
            _eventAggregator = eventAggregator;
            _formController = formController;
            _formController.OnFormCreated += OnFormCreated;
            // The work type handler is registered with the UI-thread option, because it sets bound
            // properties and raises notifications.
            _subToken = _eventAggregator.GetEvent<WorkTypeChangedEvent>().Subscribe(WorkTypeChangedEvent, threadOptionProvider.UserInterface);
            _userRightsService = session.GetService<IUserRightService>();
            _userService = session.GetService<IUserService>();
            _companyService = session.GetService<ICompanyService>();
            _logger = session.GetService<ILoggerService>();
            _eventAggregator.GetEvent<SaveFormTemplateEvent>().Subscribe(OnSaveFormTemplateEvent);
            _eventAggregator.GetEvent<FormTemplateApplied>().Subscribe(OnFormTemplateApplied);
            _eventAggregator.GetEvent<NowFormPrintStateEvent>().Subscribe(OnNowFormPrintEventChanged);
            session.ConnectionStatusChanged += (OnConnectionStatusChanged);
            // Offline counts as connected at start-up. Later status changes count only Up as
            // connected.
            IsConnected = session.SessionInfo.State == State.Up || session.SessionInfo.State == State.Offline;
        }

        private void OnConnectionStatusChanged(object sender, ConnectionStatusChangedArgs args)
        {
            // Any status other than Up, including Offline, marks the page as disconnected, so
            // saving templates is refused.
            IsConnected = args.ConnectionStatus == ConnectionStatus.Up;
        }

        private void OnFormTemplateApplied(FormTemplateRef template)
        {
            // Until a form has loaded there are no fields to revalidate, and the template name is
            // not recorded either.
            if(SectionViewModels==null) return;
            _formTemplateName = template.FormTemplateName;
            foreach (var section in SectionViewModels)
            {
                // Each template-aware field is told whether the applied template is the empty one,
                // so it can revalidate itself.
                section.FormFields.Where(x => x is IFormTemplateAware).ToList().ForEach(x =>
                ((IFormTemplateAware)x).ValidateOnFormTemplateApplied(template == FormTemplate.Empty));
            }
        }

        private void OnNowFormPrintEventChanged(NowFormPrintStateEventArgs args)
        {
            var sections = SectionViewModels;
            if(sections==null) return;
            // Auto height is switched on for date, text, integer and decimal fields only while
            // printing has started. Any other print state switches it off again.
            sections.SelectMany(y => y.FormFields.Where(
                x => x.Type == NetCommon.Forms.ControlType.DateField ||
                     x.Type == NetCommon.Forms.ControlType.Text ||
                     x.Type == NetCommon.Forms.ControlType.IntegerField ||
                     x.Type == NetCommon.Forms.ControlType.DecimalField)).ToList().ForEach(x=>
            x.IsAutoHeightEnabled = args.PrintState == PrintState.Started);
        }

        private void OnSaveFormTemplateEvent(SaveFormTemplateEventArgs obj)
        {
            // SaveFormTemplate is the dialog's validation callback, so the entered name is checked
            // and saved before the dialog result is used.
            var notification = new UserInputNotification
            {
                Title = Resources.AppTitle,
                Caption = Resources.EncoreFormCaption,
                Content = Resources.EncoreFormContent,
                InputLabel = Resources.EncoreFormTemplateName,
                OkLabel = Resources.NotificationSaveText,
                ImageSource = Resources.EncoreSavePackUri,
                InputValue = _formTemplateName,
                IsInputFocused = true,
                ValidationCallback = SaveFormTemplate
            };

            _interactionRequestService.RaiseUserInputInteraction(UserInputRequest, notification);
        }

        private bool SaveFormTemplate(string formTemplateName)
        {
            // The task's own work type wins when it has a non-empty id; otherwise the user's
            // selected work type is used. For example, a new task with no work type and a selected
            // work type uses the selected one's Id.
            var workTypeId = _context.Task.WorkType != null && _context.Task.WorkType.Id != Guid.Empty ? _context.Task.WorkType.Id : _selectedWorkType?.Id;
            if (workTypeId == null)
            {
                throw new InvalidOperationException("Work Type is not assigned to a Now Task.");
            }

            return SaveFormTemplate(formTemplateName, _context.Task.Author, workTypeId.Value);
        }

        /// <summary>
        /// Returns false on every refusal or failure, with the user notified. Returns true only
        /// after the controller's save call returns without throwing.
        /// </summary>
        private bool SaveFormTemplate(string formTemplateName, Guid authorId, Guid workTypeId)
        {
            var trimmedFormTemplateName = formTemplateName.Trim();
            // The reserved blank-form name is rejected after trimming, and the case is ignored
            // because both sides are upper-cased.
            if(trimmedFormTemplateName.ToUpper() == Resources.UseBlankForm.ToUpper())
            {
                DetailedNotification notification = new DetailedNotification()
                {
                    Title = Resources.AppTitle,
                    MessageType = MessageType.Warning,
                    Caption = Resources.EncoreFormCaption,
                    Content = Resources.InvalidFormTemplateName
                };

                _notificationService.RaiseNotification(notification);
                return false;
            }
            try
            {
                // Saving needs a live connection; offline it is refused at once, without calling
                // the controller.
                if (IsConnected)
                {
                    if (ValidateFormTemplateName(trimmedFormTemplateName, authorId, workTypeId))
                    {
                        _formController.SaveFormTemplate(trimmedFormTemplateName, authorId, workTypeId);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    RaiseEncoreSaveFailNotification(Resources.UnableToSaveEncoreWhilstOffline);
                    return false;
                }
            }
            catch(ApiException ex)
            {
                // API errors carry a message fit for the user, so it is shown as is. Any other
                // exception gets a generic message and is logged.
                RaiseEncoreSaveFailNotification(ex.Message);
                return false;
            }
            catch(Exception ex)
            {
                RaiseEncoreSaveFailNotification(Resources.FormTemplateSaveFailed);
                _logger.Error(ex.Message);
                return false;
            }
            return true;
        }

        private void RaiseEncoreSaveFailNotification(string content)
        {
            _notificationService.RaiseNotification(new DetailedNotification
            {
                Title = Resources.AppTitle,
                MessageType = MessageType.Error,
                Caption = Resources.FormTemplateContent,
                Content = content
            });
        }

        private bool ValidateFormTemplateName(string formTemplateName, Guid authorId, Guid workTypeId)
        {
            // When the name is taken, the user must confirm overwriting it.
            var nameAvailable = _formController.IsFormTemplateNameAvailable(formTemplateName, authorId, workTypeId);
            // A taken name is not an error. The confirmation's Confirmed flag decides whether the
            // existing template is overwritten.
            if (!nameAvailable)
            {
                var confirmation = new DetailedConfirmation
                {
                    Title = Resources.AppTitle,
                    Caption = Resources.EncoreNameAlreadyExistsCaption,
                    Content = Resources.EncoreNameAlreadyExistsContent,
                    MessageType = MessageType.Warning
                };
                _notificationService.RaiseConfirmation(confirmation);
                return confirmation.Confirmed;
            }
            return true;
        }

        private void WorkTypeChangedEvent(WorkTypeFormFieldOption workType)
        {
            _selectedWorkType = workType;

            // The title changes only when a load has actually started; a work type without a form
            // leaves the old title in place.
            if(LoadForm(workType.FormId, false))Title = Resources.New + " - " + workType.DisplayName;
        }

        /// <summary>
        /// Returns true when an asynchronous load has started, not when it succeeded. The result
        /// arrives later through OnFormCreated and the FormLoadEvent. Returns false, raising an
        /// error and setting LoadFailure, when there is no form id.
        /// </summary>
        private bool LoadForm(Guid? formGuid, bool isFormInstanceId)
        {
            // Both error flags are reset first, so a retry clears an earlier failure from the
            // view.
            LoadFailure = false;
            IsVersionInCompatible = false;
            if (IsLoading)
            {
                // Cancelling the previous token stops an older load from finishing after this one.
                _cancelToken?.Cancel();
            }

            if (formGuid == null)
            {
                _notificationService.RaiseNotification(new DetailedNotification()
                {
                    Title=Resources.AppTitle,
                    Caption=Resources.NoFormForWorkTypeErrorCaption,
                    Content=Resources.NoFormForWorkTypeError,
                    MessageType=MessageType.Error
                });
                LoadFailure = true;
                IsLoading = false;
                return false;
            }

            IsLoading = true;
            _cancelToken=_cancellationTokenProvider.CreateToken();

            // The task's custom attributes are passed so a stored instance can be filled in.
            // isFormInstanceId tells the controller whether the Guid names an instance or a form
            // template.
            _formController.CreateFormAsync(formGuid.Value, _cancelToken, _context.Task?.CustomAttributes, IsReadOnly, isFormInstanceId)
                .ContinueWith(x =>
                {
                    // LoadFailure mirrors whether the load faulted and IsLoading follows the
                    // completion flag; both setters also refresh ShowForm.
                    LoadFailure = x.IsFaulted;
                    IsLoading = !x.IsCompleted;
                    if (LoadFailure && x.Exception != null)
                    {
                        _logger.Error(x.Exception, "An error loading the form. See exception for details");
                    }
                    // Listeners are told the outcome whether or not the load succeeded; the
                    // argument is true only on success.
                    _eventAggregator.GetEvent<FormLoadEvent>().Publish(new FormLoadEventArgs(!LoadFailure));
                });

            return true;
        }

        private void OnFormCreated(object sender, IFormViewModel form)
        {
            // On a version or load error this throws before SectionViewModels is assigned, so any
            // sections already shown stay in place.
            if (form.IsVersionInCompatibleError)
            {
                IsVersionInCompatible = true;
                _logger.Error(form.ErrorMessage);
                throw new Exception("An empty form was returned due to version incompatible error occurring while the form was loading");
            }
            if (form.IsError || form.SectionViewModels == null || form.SectionViewModels.Count == 0)
            {
                throw new Exception("An empty form was returned due to an error occurring while the form was loading");
            }
            _cancelToken = null;
            SectionViewModels = form.SectionViewModels;
            if (_context.Mode.Creating)
            {
                // The header section goes in at index 0 so it appears above the loaded form's own
                // sections.
                SectionViewModels?.Insert(0, _titleSection);
            }
        }

        public bool OnNavigateFrom()
        {
            // Leaving is allowed at once when nothing has changed. Otherwise the user's answer to
            // the warning decides.
            if (Modified)
            {
                DetailedConfirmation confirm = new DetailedConfirmation
                {
                    Title = Resources.AppTitle,
                    Caption = Resources.FormBackWarningCaption,
                    Content = Resources.FormBackWarning,
                    MessageType = MessageType.Warning
                };
                _notificationService.RaiseConfirmation(confirm);
                return confirm.Confirmed;
            }

            return true;
        }

        public bool OnNavigateTo()
        {
            return true;
        }



        public bool LoadFailure
        {
            get { return _loadFailure; }
            set
            {
                _loadFailure = value;
                OnPropertyChanged(() => LoadFailure);
                // ShowForm depends on this flag and on IsLoading, so both setters raise its change
                // as well.
                OnPropertyChanged(() => ShowForm);
            }
        }

        public bool IsVersionInCompatible
        {
            get { return _isVersionInCompatible; }
            set
            {
                _isVersionInCompatible = value;
                OnPropertyChanged(() => IsVersionInCompatible);
            }
        }

        /// <summary>
        /// The form is shown only when no load is running and the last load did not fail.
        /// </summary>
        public bool ShowForm => !_isLoading && !_loadFailure;

        public bool Resizable => true;

        public bool IsValid(IValidationContext validationContext)
        {
            var workflowStateId = validationContext.SelectedWorkflowState?.Id;
            // Two cases pass, because && binds tighter than ||. A read-only page passes when no
            // workflow state is selected or it is Pending or InProgress. Otherwise the page passes
            // only if loading has finished without failure and the controller accepts the current
            // form.
            return IsReadOnly && (!workflowStateId.HasValue || workflowStateId.Value == PelriRo.DictationState.Pending || workflowStateId.Value == PelriRo.DictationState.InProgress) || !IsLoading && !LoadFailure && _formController.ValidateCurrentForm(validationContext);
        }

        /// <summary>
        /// Stays false until a form has been created, whatever the controller reports.
        /// </summary>
        public bool Modified => SectionViewModels != null && _formController.Modified;

        public void Initialise(INowContext context, TaskOptions taskOptions)
        {
            // The context must be switched first, because the rest of this method and the later
            // TaskLoaded handling read _context.
            SwitchContext(context);
            if (taskOptions != null)
            {
                // Task options go to the field factory before any fields are created here or by a
                // later form load.
                _formFieldFactory.SetTaskOptions(taskOptions);
            }

            if (_context.Mode.RequiresDetail)
            {
                // Detail modes are editable and get the header section. Its fields are filled
                // later from the loaded task.
                IsReadOnly = false;
                _titleSection = new SectionViewModel();
                _referenceIdField = _formFieldFactory.Create(NetCommon.Forms.ControlType.Label);
                _referenceIdField.FieldName = Resources.ReferenceIdLabel;
                _referenceIdField.AutomationId = "taskcreation_referenceid";
                // A control index of -1 keeps the reference id field apart from the indices of
                // fields loaded with the form.
                _referenceIdField.ControlIndex = -1;
                _authorDepartmentField = _formFieldFactory.AuthorDepartmentField;
                _authorJobTitleField = _formFieldFactory.AuthorJobTitleField;
                _authorOfficeField = _formFieldFactory.AuthorOfficeField;
               
                _titleSection.FormFields.Add(_referenceIdField);
                _titleSection.FormFields.Add(_authorOfficeField);
                _titleSection.FormFields.Add(_authorDepartmentField);
                _titleSection.FormFields.Add(_authorJobTitleField);

                _titleSection.EmphasizedSection = true;
            }
            else
            {
                // Otherwise an existing task is editable only with the EditExistingNowTask right.
                IsReadOnly = !_userRightsService.UserHasRight(PelriRo.UserRights.EditExistingNowTask);
            }
        }
        

        private void OnTaskUpdated(object sender, TaskUpdatedEventArgs e)
        {
            var task = e.Task;
            // A TaskLoaded event without a task is ignored.
            if(task==null)return;
            if (_context.Mode.RequiresDetail)
            {
                _referenceIdField.DefaultValue = task.FormattedReferenceId;
                _referenceIdField.SetDefaultIfNecessary(false);
                // UserRole is a flag set, so the full-record role is tested by masking, not by
                // equality.
                var isUserOnFullRecord = (_session.SessionInfo.UserInfo.UserRole & NetCommon.UserRole.FullRecordUser) == NetCommon.UserRole.FullRecordUser;
                if (!isUserOnFullRecord && task.OfficeId != null)
                {
                    var office =_companyService.GetOfficeById(task.OfficeId.Value);
                    if (office != null)
                    {
                        // Empty parts are dropped before joining: office "North", city "York", no
                        // state and country "UK" give "North, York, UK".
                        var values = new List<string>{office.OfficeName,office.City,office.State,office.Country};
                        _authorOfficeField.DefaultValue = string.Join(", ", values.Where(s => !string.IsNullOrEmpty(s)));
                    }
                }
                // The office line is shown only when it has text and the user is not a full-record
                // user.
                _authorOfficeField.Visible = !string.IsNullOrEmpty(_authorOfficeField.DefaultValue) && !isUserOnFullRecord;
                _authorOfficeField.SetDefaultIfNecessary(false);
                _authorDepartmentField.DefaultValue = task.AuthorDepartmentName;
                _authorDepartmentField.SetDefaultIfNecessary(false);
                _authorJobTitleField.DefaultValue = task.AuthorJobTitle;
                _authorJobTitleField.SetDefaultIfNecessary(false);
                _authorJobTitleField.Visible = !string.IsNullOrEmpty(task.AuthorJobTitle);
            }
            else
            {
                var useInstance = true;

                Guid formGuid;
                // A stored instance id is used when present and valid. Otherwise the work type's
                // form template is used, and a task with neither throws.
                if (!task.CustomAttributes.ContainsKey(FORMINSTANCEKEY) ||
                    !Guid.TryParse(task.CustomAttributes[FORMINSTANCEKEY], out formGuid))
                {
                    if (task.WorkType?.FormId == null) throw new InvalidOperationException("No form is associated with the task");
                    formGuid = task.WorkType.FormId.Value;
                    useInstance = false;
                }
                // In this branch the title is the work type's name, set only once a load has
                // started.
                if(LoadForm(formGuid, useInstance))Title = task.WorkType.Name;
            }
        }

        public void Close(bool saveChanges)
        {
            // Only an editable page asked to save copies its values. Each key overwrites any
            // attribute already on the task.
            if (!IsReadOnly & saveChanges)
            {
                foreach (var kvp in _formController.GetFormData())
                {
                    _context.Task.CustomAttributes[kvp.Key] = kvp.Value;
                }
            }

            // Unsubscribing releases this page's handlers from the longer-lived controller, event
            // aggregator and session.
            if (_formController.OnFormCreated != null) _formController.OnFormCreated -= OnFormCreated;
            // The work type subscription is removed by its token, because it was registered with a
            // thread option.
            if (_subToken != null) _eventAggregator.GetEvent<WorkTypeChangedEvent>().Unsubscribe(_subToken);
            _eventAggregator.GetEvent<SaveFormTemplateEvent>().Unsubscribe(OnSaveFormTemplateEvent);
            _eventAggregator.GetEvent<FormTemplateApplied>().Unsubscribe(OnFormTemplateApplied);
            _eventAggregator.GetEvent<NowFormPrintStateEvent>().Unsubscribe(OnNowFormPrintEventChanged);
            _session.ConnectionStatusChanged -= OnConnectionStatusChanged;
        }

        public void ConnectionStateChanged(ConnectionStatus status)
        {

        }

        public ObservableCollection<ISectionViewModel> SectionViewModels
        {
            get { return _sectionViewModels; }
            set
            {
                _sectionViewModels = value;
                OnPropertyChanged(() => SectionViewModels);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged(() => Title);
            }
        }

        public void SetFocus()
        {
            _eventAggregator.GetEvent<NavigateToEvent>().Publish(null);
            _formController.SetFocus();
        }

        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                OnPropertyChanged(() => IsLoading);
                OnPropertyChanged(() => ShowForm);
            }
        }

        public bool IsReadOnly { get; set; }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                _visibility = value;
                OnPropertyChanged(() => Visibility);
            }
        }

        /// <summary>
        /// Created on first use and then reused, so the view and the save dialog share one request
        /// object.
        /// </summary>
        public IInteractionRequest UserInputRequest => _userInputRequest ?? (_userInputRequest = new InteractionRequest<IUserInputNotification>());

        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                _isConnected = value;
                OnPropertyChanged(() => IsConnected);
            }
        }

        public bool IsInitial { get; set; }

        public NowError ValidationError { get; set; }

        public INowContext Context => _context;

        /// <summary>
        /// Detaching from the previous context first keeps an old context's task loads from
        /// reaching this page.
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
    }
}
