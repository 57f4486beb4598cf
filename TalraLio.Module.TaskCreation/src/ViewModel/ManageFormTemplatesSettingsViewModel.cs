/*
 * Drives a settings page where the user picks an author and a work type, sees the form templates
 * returned for that pair, marks rows for deletion and deletes them on save. Author and work-type
 * field events reset the page and reload the list. Loading runs the controller query on a worker
 * thread and rebuilds the observable rows through the application wrapper's TryBeginInvoke. Save
 * checks connectivity and the on-behalf-of-any-author right before it asks for confirmation and
 * deletes the marked ids. Rights and connection events re-evaluate state, and SettingsClosed
 * detaches those two subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Common.Infrastructure.ViewModel;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Core;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.Properties;
using TalraLio.NetCommon;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.PubSubEvents;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.Regions;
using States = TalraLio.Client.API.Comms.Session.States;
using Task = System.Threading.Tasks.Task;

namespace TalraLio.Module.TaskCreation.ViewModel
{
    public sealed class ManageFormTemplatesSettingsViewModel : SettingsViewModelBase, IManageFormTemplatesSettingsViewModel
    {
        private readonly ISession _session;
        private readonly IInteractionRequestService _interactionRequestService;
        private readonly ICurrentUserManager _currentUserManager;
        private readonly IFormTemplateController _formTemplateController;
        private readonly IApplicationWrapper _applicationWrapper;
        /// <summary>
        /// An ObservableCollection, so bound views see rows being added and cleared. Only
        /// GetFormTemplateDataAsync's dispatched callback and ResetOtherFields change it.
        /// </summary>
        private readonly ICollection<FormTemplateSettingsRow> _formTemplates;
        private string _errorMessage;
        private readonly IUserRightService _rightsService;
        private bool _isDisconnected;
        private readonly ILoggerService _loggerService;
        /// <summary>
        /// Set on the first navigation so that later navigations skip the initial load.
        /// </summary>
        private bool _isNavigationToFirstTime;
        private DelegateCommand<Guid?> _deleteCommand;
        /// <summary>
        /// Last observed state of the on-behalf-of-any-author right. ValidateRightChanged compares
        /// against it to detect the right being withdrawn.
        /// </summary>
        private bool _canSearchAllAuthors;

        /// <summary>
        /// Static, so every instance of this view model shares it. It suppresses duplicate
        /// right-change warnings while one is already queued.
        /// </summary>
        private static bool _isValidationInProgress = false;
        public event EventHandler OnSearchUpdated;

        public ManageFormTemplatesSettingsViewModel(IEventAggregator eventAggregator,
            ISession session,
            IInteractionRequestService interactionRequestService,
            IFormFieldFactory formFieldFactory,
            ICurrentUserManager currentUserManager,
            IFormTemplateController formTemplateController,
            IApplicationWrapper applicationWrapper)
            : base(eventAggregator)
        {
            this._session = session;
            this._interactionRequestService = interactionRequestService;
            this._currentUserManager = currentUserManager;
            this._formTemplateController = formTemplateController;
            this._applicationWrapper = applicationWrapper;
            this._formTemplates = new ObservableCollection<FormTemplateSettingsRow>();

            // The author field's reset and search events both clear the dependent work-type
            // selection and the template list.
            this.AuthorField = formFieldFactory.AuthorFormField;
            this.AuthorField.TaskType = TaskType.Encore;
            this.AuthorField.ResetOtherFields += this.OnResetOtherFields;
            this.AuthorField.SearchUpdated += this.OnAuthorSearchUpdated;
            this.AuthorField.ControlIndex = 0;

            this.WorkTypeField = formFieldFactory.WorktypeFormField;
            // Selecting a work type reloads the list, and option updates auto-select the first
            // work type for author users.
            this.WorkTypeField.SelectedItemUpdated += this.OnWorkTypeFieldSelectedItemUpdated;
            this.WorkTypeField.FieldOptionsUpdated += this.OnWorkTypeFieldOptionsUpdated;
            _rightsService = session.GetService<IUserRightService>();
            _rightsService.RightsModified += RightsServiceOnRightsModified;
            this.WorkTypeField.FieldName = Resources.SelectWorkType;
            this.WorkTypeField.IsSorted = true;
            this.WorkTypeField.ControlIndex = 1;

            // Both fields must be configured before SetAuthor, because for author users it fills
            // the author field and loads that user's work types.
            this.SetAuthor();
            this.ConfigureGlobalCommands();

            // Any session state other than Up starts the page as disconnected.
            this._isDisconnected = session.SessionInfo.State != States.State.Up;
            session.ConnectionStatusChanged += this.Session_ConnectionStatusChanged;
            this._loggerService = session.GetService<ILoggerService>();
            Modified = false;
            _canSearchAllAuthors = _rightsService.UserHasRight(PelriRo.UserRights.CreateNowTaskOnBehalfOfAnyAuthor);
        }

        /// <summary>
        /// The collection is exposed read-only, so only this class adds or removes rows.
        /// </summary>
        public IReadOnlyCollection<FormTemplateSettingsRow> FormTemplates => (IReadOnlyCollection<FormTemplateSettingsRow>)_formTemplates;
        public IMultipleChoiceFormField<WorkTypeFormFieldOption> WorkTypeField { get; }
        public IAuthorFormField AuthorField { get; }
        /// <summary>
        /// Only the empty string clears the error, so a null message still counts as an error.
        /// </summary>
        public bool IsError => ErrorMessage != string.Empty;

        public string ErrorMessage
        {
            get => _errorMessage;
            private set
            {
                // IsError is derived from the message, so both notifications are raised together.
                _errorMessage = value;
                OnPropertyChanged(() => ErrorMessage);
                OnPropertyChanged(() => IsError);
            }
        }

        public bool IsDisconnected
        {
            get => _isDisconnected;
            private set
            {
                _isDisconnected = value;
                OnPropertyChanged(() => IsDisconnected);
            }
        }

        public ICommand DeleteCommand => _deleteCommand ?? (_deleteCommand = new DelegateCommand<Guid?>(OnToggleDeletion));

        private void OnToggleDeletion(Guid? formTemplateId)
        {
            if (!formTemplateId.HasValue)
            {
                return;
            }

            // Single throws if no row has the id or if more than one row does, so the id must come
            // from a row currently in the list.
            FormTemplates.Single(t => t.FormTemplate.Id == formTemplateId.Value).ToggleDeletion();

            // Tracks whether any row is marked, so unmarking the last marked row turns it off
            // again. For example, marking two rows and then unmarking one leaves it true.
            Modified = FormTemplates.Any(x => x.IsDeleted);
        }

        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Loads only on the first navigation. Later navigations keep the current list, which
            // field, connection and save events refresh instead.
            if (!_isNavigationToFirstTime)
            {
                _isNavigationToFirstTime = true;
                await GetFormTemplateDataAsync();
            }
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        /// <summary>
        /// Steps run in order: refuse while offline, stop if the on-behalf right was just
        /// withdrawn, then confirm and delete the marked rows. With nothing marked, the method
        /// returns without setting StopWindowClosure.
        /// </summary>
        protected override async void Save(SaveSettingsEventArgs args)
        {
            if (IsDisconnected)
            {
                var notification = new DetailedNotification
                {
                    Title = Resources.AppTitle,
                    Caption = Resources.ErrorCaptionOffline,
                    Content = Resources.FormTemplatesCannotbeDeletedDuetoOffline,
                    MessageType = MessageType.Error
                };

                _interactionRequestService.RaiseNotificationInteraction(
                    NotificationRequest, notification);

                // Keeps the settings window open so the marks are not lost while offline.
                args.StopWindowClosure = true;

                return;
            }

            // True means a right-change warning was queued, so closing is stopped and the page can
            // refresh with the author cleared.
            if (ValidateRightChanged())
            {
                args.StopWindowClosure = true;
                return;
            }

            if (Modified)
            {
                if (Confirm())
                {
                    try
                    {
                        var formtemplateToDelete = new List<Guid>();
                        // Collects the id of every marked row and leaves unmarked rows untouched.
                        foreach (var formTemplateSettingsRow in FormTemplates.Where(x => x.IsDeleted == true))
                        {
                            formtemplateToDelete.Add(formTemplateSettingsRow.FormTemplate.Id);
                        }
                    
                        this._formTemplateController.DeleteFormTemplates(formtemplateToDelete);
                     
                        Modified = false;
                    }
                    catch (ApiException e)
                    {
                        var notification = new DetailedNotification
                        {
                            Title = Resources.AppTitle,
                            Caption = Resources.FormTemplateContent,
                            Content = e.Message,
                            MessageType = MessageType.Error
                        };

                        this._interactionRequestService.RaiseNotificationInteraction(
                            NotificationRequest, notification);

                        args.StopWindowClosure = true;

                        // A Disconnected error code also switches the page to offline, so the next
                        // save is refused before the controller is called.
                        switch (e.ErrorCode)
                        {
                            case ErrorCode.Disconnected:
                                this.IsDisconnected = true;
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        var notification = new DetailedNotification
                        {
                            Title = Resources.AppTitle,
                            Caption = Resources.FormTemplateContent,
                            Content = Resources.UnabletoDeleteEncoreForm,
                            MessageType = MessageType.Error
                        };

                        this._interactionRequestService.RaiseNotificationInteraction(
                            NotificationRequest, notification);

                        args.StopWindowClosure = true;
                    }

                    // After a failed delete the list is reloaded, which rebuilds the rows, resets
                    // Modified and clears the user's marks.
                    if (args.StopWindowClosure)
                    {
                        await this.GetFormTemplateDataAsync();
                    }
                }
                else
                {
                    // Declining keeps the window open and leaves the marks in place.
                    args.StopWindowClosure = true;
                }
            }
        }

        private bool Confirm()
        {
            var confirmation = new DetailedConfirmation
            {
                Title = Resources.AppTitle,
                MessageType = MessageType.Error,
                Caption = Resources.DeleteFormTemplateConfirmationTitle,
                Content = Resources.DeleteFormTemplateConfirmationContent
            };

            // Defaults to true, and the callback overwrites it with the user's choice. The value
            // is read as soon as the raise call returns.
            var confirmationResult = true;
            this._interactionRequestService.RaiseConfirmationInteraction(ConfirmationRequest, confirmation,
               (x) => { confirmationResult = x.Confirmed; });

            return confirmationResult;
        }

        protected override void SettingsClosed()
        {
            // Detaches the rights and connection handlers that the constructor attached.
            this.UnsubscribeEvents();
        }

        private void UnsubscribeEvents()
        {
            if (_rightsService != null)
            {
                _rightsService.RightsModified -= RightsServiceOnRightsModified;
            }

            if (_session != null)
            {
                _session.ConnectionStatusChanged -= Session_ConnectionStatusChanged;
            }
        }

        /// <summary>
        /// Runs on a worker thread from GetFormTemplateDataAsync. It returns null, which leaves the
        /// list empty, when no work type is selected, the work type lacks an id or form id, or the
        /// author id is empty.
        /// </summary>
        private IEnumerable<FormTemplateRef> GetFormTemplateInfo()
        {
            IEnumerable <FormTemplateRef> templateInfo = null;
            try
            {
                if (WorkTypeField?.SelectedItem == null)
                {
                    return null;
                }

                var workType = this.WorkTypeField.SelectedItem;
                if (workType?.Id == null || workType.Id == Guid.Empty || (workType?.FormId == null
                                                                          || workType.FormId == Guid.Empty))
                {
                    return null;
                }

                if (this.AuthorField.Id == Guid.Empty)
                {
                    return null;
                }

                templateInfo = this._formTemplateController.GetFormTemplateInfo(this.AuthorField.Id,
                                                                        workType.Id,
                                                                        workType.FormId.Value);
            }
            catch (Exception ex)
            {
                // Any failure is logged and yields null, so the caller shows an empty list instead
                // of failing.
                this._loggerService.Error("Error has occured: " + Environment.NewLine + ex.Message);
            }

            return templateInfo;
        }


        /// <summary>
        /// True when the TaskAuthor flag is set in the user's role bit mask, whatever other roles
        /// are combined with it.
        /// </summary>
        private bool UserIsAuthor => (this._session.SessionInfo.UserInfo.UserRole & UserRoles.TaskAuthor) != 0;

        /// <summary>
        /// Save stays active only while the form-enabling right is held. Non-author users are also
        /// checked for loss of the on-behalf-of-any-author right.
        /// </summary>
        private void RightsServiceOnRightsModified(object sender)
        {
            ((DelegateCommand<SaveSettingsEventArgs>)SaveCommand).IsActive = _rightsService.UserHasRight(PelriRo.UserRights.EnableEncoreForm);
            if (!UserIsAuthor)
            {
                ValidateRightChanged();
            }
        }

        /// <summary>
        /// Returns true only on the change from holding the right to not holding it, and only while
        /// no warning is already queued. Example: the right is held at construction and then
        /// withdrawn, so the first call returns true and schedules the warning. A second call sees
        /// the stored false and returns false.
        /// </summary>
        private bool ValidateRightChanged()
        {
            var validationInProgress = false;
            var newRight = _rightsService.UserHasRight(PelriRo.UserRights.CreateNowTaskOnBehalfOfAnyAuthor);
            if (_canSearchAllAuthors && !newRight && !_isValidationInProgress)
            {
                _isValidationInProgress = true;
                var notification = new DetailedNotification
                {
                    Title = Resources.AppTitle,
                    Caption = Resources.FormTemplateContent,
                    Content = Resources.RightChangedWarningContent,
                    MessageType = MessageType.Error
                };
                // Posted through the application wrapper. If the static flag was cleared before
                // this runs, for example by OnAuthorSearchUpdated finishing, the warning and the
                // refresh are skipped.
                _applicationWrapper.TryBeginInvoke(() =>
                {
                    if (!_isValidationInProgress) return;
                    _isValidationInProgress = false;
                    _interactionRequestService.RaiseNotificationInteraction(
                        NotificationRequest, notification);
                    RefreshPage();
                });
                validationInProgress = true;
            }
            // Always stored, so a regained right is remembered and a later withdrawal warns again.
            _canSearchAllAuthors = newRight;
            return validationInProgress;
        }

        private void RefreshPage()
        {
            // Clears the author text and reruns the author search with it. Nothing runs if the
            // field has no search command.
            this.AuthorField.CurrentValue = String.Empty;
            this.AuthorField.LaunchSearchCommand?.Execute(null);
            _isValidationInProgress = false;
        }


        /// <summary>
        /// Every search result first resets the work type and the list. A null option leaves the
        /// author id empty and prompts for both fields; otherwise the option's id becomes the
        /// author id.
        /// </summary>
        private async void OnAuthorSearchUpdated(object sender, FormFieldOption formFieldOption)
        {
            this.ResetOtherFields();

            var authorFieldOption = (UserSearchFieldOption)formFieldOption;

            if (authorFieldOption == null)
            {
                this.ErrorMessage = Resources.FormTemplateSettingsSelectAuthorAndWorkType;
                this.AuthorField.Id = Guid.Empty;
            }
            else
            {
                this.ErrorMessage = Resources.FormTemplateSettingsSelectWorkType;
                this.AuthorField.Id = authorFieldOption.Id;
            }

            this.WorkTypeField.Update(this.AuthorField.Id);

            // Unless a work type has been selected by this point, this load returns null and
            // leaves the list empty.
            await this.GetFormTemplateDataAsync();
            // Because the static flag is cleared after the search, a right-change warning that is
            // still queued will be skipped.
            _isValidationInProgress = false;
        }

        /// <summary>
        /// Any pending deletion marks are discarded along with the rows.
        /// </summary>
        private void ResetOtherFields()
        {
            this.WorkTypeField.SelectedItem = null;
            this.WorkTypeField.IsEnabled = false;
            this.ErrorMessage = Resources.FormTemplateSettingsSelectAuthorAndWorkType;
            this._formTemplates.Clear();
            this.Modified = false;
        }

        private void OnResetOtherFields(object sender, EventArgs e)
        {
            this.ResetOtherFields();
        }

        private void OnWorkTypeFieldOptionsUpdated(IMultipleChoiceFormField multipleChoiceFormField)
        {
            // Only author users, whose author is fixed to themselves, get the first work type
            // auto-selected. FirstOrDefault yields null when there are no work types.
            if (!UserIsAuthor)
            {
                return;
            }

            this.WorkTypeField.SelectedItem = this.WorkTypeField.Items.FirstOrDefault();
        }

        private async void OnWorkTypeFieldSelectedItemUpdated(FormFieldOption formFieldOption)
        {
            // A cleared selection only updates the prompt, and the list keeps its rows until the
            // next load.
            if (formFieldOption == null)
            {
                this.ErrorMessage = Resources.FormTemplateSettingsSelectWorkType;
            }
            else
            {
                this.ErrorMessage = string.Empty;
                await this.GetFormTemplateDataAsync();
            }
        }

        /// <summary>
        /// Registers this page's save and close commands with the global composite commands so the
        /// shared settings buttons reach them.
        /// </summary>
        private void ConfigureGlobalCommands()
        {
            ((CompositeCommand)GlobalSettingsCommands.SaveCommand).RegisterCommand(this.SaveCommand);
            GlobalSettingsCommands.CloseCommand.RegisterCommand(this.CloseCommand);
        }

        /// <summary>
        /// Only Disconnected counts as disconnected; any other status clears the flag and reloads the
        /// list.
        /// </summary>
        private void Session_ConnectionStatusChanged(object sender, ConnectionStatusChangedArgs args)
        {
            SetIsDisconnectedStatus(args.ConnectionStatus == ConnectionStatus.Disconnected);
        }

        private async void SetIsDisconnectedStatus(bool isDisconnected)
        {
            this.IsDisconnected = isDisconnected;
            // Reconnecting reloads the list, while going offline keeps the current rows.
            if (!isDisconnected) { await this.GetFormTemplateDataAsync(); }
        }

        private void SetAuthor()
        {
            // For author users the author field is hidden, disabled and fixed to the current user,
            // and that user's work types are loaded at once.
            if (this.UserIsAuthor)
            {
                this.AuthorField.IsEnabled = false;
                this.AuthorField.SearchBoxActive = false;
                this.AuthorField.Visible = false;
                this.AuthorField.CurrentValue = this._currentUserManager.CurrentUser.DisplayName;
                this.AuthorField.Id = this._currentUserManager.CurrentUser.UserGuid;
                this.WorkTypeField.Update(this.AuthorField.Id);
                this.ErrorMessage = Resources.FormTemplateSettingsSelectWorkType;
                
            }
            else
            {
                this.ErrorMessage = Resources.FormTemplateSettingsSelectAuthorAndWorkType;
            }
        }

        private async Task GetFormTemplateDataAsync()
        {
            // The controller query runs on the thread pool. The collection is then rebuilt in a
            // callback passed to the application wrapper's TryBeginInvoke.
            IEnumerable<FormTemplateRef> templateInfo = await Task.Run(() => this.GetFormTemplateInfo());

            this._applicationWrapper.TryBeginInvoke(() =>
            {
                this._formTemplates.Clear();

                if (templateInfo != null)
                {
                    foreach (var formTemplate in templateInfo)
                    {
                        FormTemplateSettingsRow newRow = new FormTemplateSettingsRow(formTemplate);
                        // Any property change on a row, such as a toggled deletion mark, re-raises
                        // FormTemplates on this view model so bindings over the list refresh.
                        newRow.PropertyChanged += (object sender, PropertyChangedEventArgs args) =>
                        {
                            this.OnPropertyChanged(() => this.FormTemplates);
                        };

                        this._formTemplates.Add(newRow);
                    }
                }

                // Every reload discards pending deletion marks.
                Modified = false;

                // Tells listeners the list was rebuilt, passing null event args.
                this.OnSearchUpdated?.Invoke(this, null);
            });
        }
    }
}
