/*
 * Backs the recorder top bar by tracking the current task and whether the Create integration right
 * is held, and turns a new-document click into a document request. NewDocumentRequest resolves a
 * request, runs the Handle* steps in turn to fill it, then hands it to the document service. The
 * button stays disabled while a request is in flight. A delayed continuation, the error path or a
 * RecorderClosedEvent enables it again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Create.Helpers;
using TalraLio.Client.Module.Create.Interfaces;
using TalraLio.Client.Module.Proofing.ViewModel;
using TalraLio.NetCommon;
using TalraLio.Produce.Create.API.Document;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using Unity;

namespace TalraLio.Client.Module.Create.ViewModel
{
    public class RecorderTopBarViewModel : BindableBase, IRecorderTopBarViewModel
    {
        private readonly ISession _session;
        private readonly IUserService _userService;
        private readonly IUserRightService _userRightsService;
        private IProofingViewModel _proofingViewModel;
        private ITaskViewModel _currentTask;
        private IDocumentService _documentService;
        private IUnityContainer _container;
        private ICommand _newDocumentCommand;
        private IEventAggregator _eventAggregator;
        private readonly ILoggerService _logger;
        private readonly IUserSettingsHelper _settingsHelper;
        private readonly IDelayDataProvider _delayDataProvider;
        private bool _integrationEnabled;
        private bool _newDocumentIsEnabled = true;

        /// <summary>
        /// The rights service must be resolved before SetIntegrationEnabled runs at the end,
        /// because that call reads it to give IntegrationEnabled its first value.
        /// </summary>
        public RecorderTopBarViewModel(ISession session,
            IDocumentService documentService,
            IUnityContainer container,
            IEventAggregator eventAggregator,
            IProofingViewModel proofingViewModel,
            IUserSettingsHelper userSettingsHelper,
            IDelayDataProvider delayDataProvider,
            IThreadOptionProvider threadOptionProvider)
        {
            _session = session;
            _container = container;
            _eventAggregator = eventAggregator;
            _proofingViewModel = proofingViewModel;
            _settingsHelper = userSettingsHelper;
            _delayDataProvider = delayDataProvider;

            _userRightsService = session.GetService<IUserRightService>();
            _userService = session.GetService<IUserService>();
            _logger = session.GetService<ILoggerService>();

            session.ConnectionStatusChanged += SessionOnConnectionStatusChanged;

            _eventAggregator.GetEvent<RecorderClosedEvent>().Subscribe(OnRecorderWindowClosed, threadOptionProvider.UserInterface);

            _documentService = documentService;

            SetIntegrationEnabled();
        }

        /// <summary>
        /// Re-enables the new-document button when the recorder window closes, whether or not a
        /// request continuation is still pending.
        /// </summary>
        private void OnRecorderWindowClosed(RecorderClosedEventArgs obj)
        {
            NewDocumentIsEnabled = true;
        }

        /// <summary>
        /// A missing rights service yields false rather than throwing.
        /// </summary>
        private void SetIntegrationEnabled()
        {
            IntegrationEnabled = _userRightsService?.UserHasRight(PelriRo.UserRights.EnableTalraLioCreateIntegration)
                                 ?? false;
        }

        /// <summary>
        /// Only an Up status re-reads the right; other statuses leave IntegrationEnabled as it was.
        /// </summary>
        private void SessionOnConnectionStatusChanged(object sender, ConnectionStatusChangedArgs args)
        {
            if (args.ConnectionStatus == ConnectionStatus.Up)
            {
                SetIntegrationEnabled();
            }
        }

        /// <summary>
        /// With integration enabled, the result is true unless the task is read-only. With no
        /// current task the null check gives !false, so IsActivatable is true whenever
        /// IntegrationEnabled is true.
        /// </summary>
        public bool IsActivatable
        {
            get
            {
                if (IntegrationEnabled)
                {
                    return !(CurrentTask?.ViewMode.HasFlag(ViewMode.ReadOnly) ?? false);
                }

                return false;
            }
        }

        /// <summary>
        /// False when there is no current task.
        /// </summary>
        public bool IsProofing
        {
            get
            {
                return CurrentTask?.ViewMode.HasFlag(ViewMode.Proofing) ?? false;
            }
        }

        public bool IntegrationEnabled
        {
            get { return _integrationEnabled; }
            // Also raises IsActivatable because that value depends on this one; notifications fire
            // even when the value is unchanged.
            set
            {
                _integrationEnabled = value;
                OnPropertyChanged(() => IntegrationEnabled);
                OnPropertyChanged(() => IsActivatable);
            }
        }

        public ITaskViewModel CurrentTask
        {
            get
            {
                return _currentTask;
            }
            // Also raises IsActivatable and IsProofing, since both are derived from the task's
            // ViewMode.
            set
            {

                _currentTask = value;

                OnPropertyChanged(() => CurrentTask);
                OnPropertyChanged(() => IsActivatable);
                OnPropertyChanged(() => IsProofing);
            }
        }

        /// <summary>
        /// Re-reads the right without waiting for a connection change, so bindings also see a
        /// ViewMode change made on the same task object.
        /// </summary>
        public void Invalidate()
        {
            // Refresh everything
            SetIntegrationEnabled();
            // Raising CurrentTask makes bindings re-read the task; IsActivatable is raised again
            // with IntegrationEnabled, and IsProofing here.
            OnPropertyChanged(() => CurrentTask);
            OnPropertyChanged(() => IsProofing);
        }

        #region NewDocumentCommand ...

        /// <summary>
        /// Created once on first access with no can-execute predicate; the button's enabled state
        /// comes from NewDocumentIsEnabled instead.
        /// </summary>
        public ICommand NewDocumentCommand
        {
            get { return _newDocumentCommand ?? (_newDocumentCommand = new DelegateCommand(NewDocumentRequest)); }
        }

        private bool UserIsSecretary()
        {
            return _userRightsService.UserHasRight(PelriRo.GroupMembershipRights.Secretaries);
        }

        public bool NewDocumentIsEnabled
        {
            get
            {
                return _newDocumentIsEnabled;
            }
            set
            {
                _newDocumentIsEnabled = value;
                OnPropertyChanged(() => NewDocumentIsEnabled);
            }
        }

        /// <summary>
        /// Does nothing without a current task. Every Handle* step writes into the same request.
        /// Failures in work type mapping and profiling are caught inside those steps, while other
        /// exceptions reach the catch below, which logs them and re-enables the button.
        /// ContinueWith runs whether the request succeeds or fails, so the button returns 2250 ms
        /// after completion with DelayDataProvider. If the service or its task is null, no
        /// continuation is attached.
        /// </summary>
        private void NewDocumentRequest()
        {
            try
            {
                if (CurrentTask != null)
                {
                    NewDocumentIsEnabled = false;
                    var request = BuildDocumentRequest();
                    HandleWorkTypeMapping(request);
                    HandleAuthorTypistDetails(request);
                    HandleTranscription(request);
                    HandleProfiling(request);
                    HandleLaunch(request);

                    _documentService?.RequestDocument(request)
                        ?.ContinueWith(
                            task => Task.Delay(_delayDataProvider.Delay).Wait()
                        )
                        .ContinueWith(
                        task =>
                        {
                            NewDocumentIsEnabled = true;
                        });

                    // Runs right after the request is started, not after it completes.
                    SwitchToMiniModeIfNeeded();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                NewDocumentIsEnabled = true;
            }
        }

        /// <summary>
        /// Only secretaries are switched to mini mode, and only when the current task is not in
        /// proofing mode.
        /// </summary>
        private void SwitchToMiniModeIfNeeded()
        {
            if (UserIsSecretary())
            {
                if (!IsProofing)
                {
                    _eventAggregator.GetEvent<RecorderContextEvent>().Publish(new RecorderContextEventArgs(RecorderContext.Mini));
                }
            }
        }

        /// <summary>
        /// Tags each request with the same RequestSource that ToolbarCreateViewModel uses.
        /// </summary>
        private IDocumentRequest BuildDocumentRequest()
        {
            var request = _container.Resolve<IDocumentRequest>();
            request.RequestSource = "TalraLioHub";
            return request;
        }

        private void HandleWorkTypeMapping(IDocumentRequest request)
        {
            try
            {
                // A task without a work type sets IceFile to null. Any exception is logged and the
                // request continues without a template file.
                request.Template.IceFile = CurrentTask.WorkType?.Filename;
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        private void HandleLaunch(IDocumentRequest request)
        {
            // Uses the dictation preference, which reads as true when the setting cannot be read.
            request.Launch.ShowWizard = _settingsHelper.ShowWizardFromDictations;
        }

        /// <summary>
        /// The author email is the author's first address, or null. Only ApiException is caught
        /// here, so other lookup failures reach the catch in NewDocumentRequest. The typist email
        /// is filled only for secretaries, from the current user.
        /// </summary>
        private void HandleAuthorTypistDetails(IDocumentRequest request)
        {
            try
            {
                var author = _userService.GetUser(CurrentTask.Author);
                request.Author.Email = author?.UserEmails?.FirstOrDefault();
            }
            catch (ApiException ex)
            {
                _logger.Error(ex);
            }

            if (UserIsSecretary())
            {
                var currentUser = _userService.GetCurrentUser();
                request.Typist.Email = currentUser?.UserEmails?.FirstOrDefault();
            }
        }

        /// <summary>
        /// When proofing with non-empty proof text, that text is sent as plain text, and empty
        /// proof text leaves the content as resolved. Outside proofing the text is set to empty and
        /// ContentIsRichText is left untouched.
        /// </summary>
        private void HandleTranscription(IDocumentRequest request)
        {

            if (IsProofing)
            {
                var transcription = _proofingViewModel.ProofText;
                if (!string.IsNullOrEmpty(transcription))
                {
                    request.Content.BeginTypingHereContent.ContentIsRichText = false;
                    request.Content.BeginTypingHereContent.Text = transcription;
                }
            }
            else
            {
                request.Content.BeginTypingHereContent.Text = "";
            }
        }

        /// <summary>
        /// The helper is resolved again on every request. Any failure to resolve it or to update
        /// the request is logged, and profiling is skipped.
        /// </summary>
        private void HandleProfiling(IDocumentRequest request)
        {
            try
            {
                var hubProfilingHelper = _container.Resolve<IHubProfilingHelper>();
                hubProfilingHelper?.UpdateDocumentRequest(CurrentTask, request);
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
            }
        }

        #endregion

    }


}
