/*
 * Backs the Create toolbar button and its drop-down. One entry opens the template launcher, and
 * one entry per quick-launch template requests a document with that template. Both paths build a
 * TalraLioHub request, fill the current user's name and email as author or typist, and block
 * interaction until the document service's task finishes. AllowInteraction stays false until a
 * connection Up event supplies user info.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using TalraLio.Client.API;
using TalraLio.Client.API.Comms.Session;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Module.Create.Helpers;
using TalraLio.Client.Module.Create.Model;
using TalraLio.Client.Module.Create.Properties;
using TalraLio.NetCommon;
using TalraLio.Produce.Create.API.Document;
using TalraLio.Produce.Create.API.QuickLaunch;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm;
using Unity;

namespace TalraLio.Client.Module.Create.ViewModel
{
    public class ToolbarCreateViewModel : BindableBase, IToolbarCreateViewModel
    {
        private readonly IUserRightService _userRightsService;
        private readonly IUserService _userService;
        private readonly IQuickLaunchClient _quickLaunchClient;
        private readonly IDocumentService _documentService;
        private readonly ILoggerService _logger;
        private readonly IUnityContainer _unityContainer;
        private readonly ISession _session;
        private readonly IUserSettingsHelper _settingsHelper;
        private UserInfo _userInfo;
        private ICommand _launchTalraLioCreateCommand;
        private ObservableCollection<object> _talraLioCreateDropDownItems;
        private bool _integrationEnabled;
        private bool _enabled = true;

        /// <summary>
        /// The drop-down is built once here from the quick-launch client. IntegrationEnabled stays
        /// false until a connection Up or rights change event, since nothing sets it at
        /// construction.
        /// </summary>
        public ToolbarCreateViewModel(ISession session,
            IQuickLaunchClient quickLaunchClient,
            IDocumentService documentService,
            IUnityContainer unityContainer, IUserSettingsHelper userSettingsHelper)
        {
            _userRightsService = session.GetService<IUserRightService>();
            _userService = session.GetService<IUserService>();
            _logger = session.GetService<ILoggerService>();
            _quickLaunchClient = quickLaunchClient;
            _documentService = documentService;
            _unityContainer = unityContainer;
            _settingsHelper = userSettingsHelper;

            _session = session;

            _session.ConnectionStatusChanged += OnConnectionStatusChanged;

            _userRightsService.RightsModified += OnUserRightsModified;

            PopulateDropDownItems();
        }

        /// <summary>
        /// Raises AllowInteraction because that property is false while no user info is held.
        /// </summary>
        private UserInfo UserInfo
        {
            get { return _userInfo; }
            set
            {
                _userInfo = value;
                OnPropertyChanged(() => AllowInteraction);
            }
        }

        private void OnConnectionStatusChanged(object sender, ConnectionStatusChangedArgs args)
        {
            // On Up, the integration right is re-read and the session's user info copied, which
            // can turn AllowInteraction on.
            if (args.ConnectionStatus == ConnectionStatus.Up)
            {
                IntegrationEnabled = UserHasEnableTalraLioCreateIntegrationRight;
                UserInfo = _session.SessionInfo.UserInfo;
            }
        }

        /// <summary>
        /// Keeps IntegrationEnabled in step with rights changes made during the session.
        /// </summary>
        private void OnUserRightsModified(object sender)
        {
            IntegrationEnabled = UserHasEnableTalraLioCreateIntegrationRight;
        }

        public bool IntegrationEnabled
        {
            get { return _integrationEnabled; }
            set
            {
                _integrationEnabled = value;
                OnPropertyChanged(() => IntegrationEnabled);
            }
        }

        private bool UserHasEnableTalraLioCreateIntegrationRight
        {
            get { return _userRightsService.UserHasRight(PelriRo.UserRights.EnableTalraLioCreateIntegration); }
        }

        public ICommand LaunchTalraLioCreateCommand
        {
            get { return _launchTalraLioCreateCommand ?? (_launchTalraLioCreateCommand = new DelegateCommand(LaunchTalraLioCreate)); }
        }

        /// <summary>
        /// False while no user info is held yet, so requests then fill the typist criteria.
        /// </summary>
        private bool UserIsAuthor
        {
            get
            {
                return UserInfo?.UserRole == NetCommon.UserRole.Author;
            }
        }

        /// <summary>
        /// Disables interaction before building the request. The continuation restores it whether
        /// the request succeeded or failed and swallows any error in doing so. A synchronous
        /// failure takes the catch path, which restores interaction and logs the error.
        /// </summary>
        private void LaunchTalraLioCreate()
        {
            try
            {
                AllowInteraction = false;

                var request = GenerateDocumentRequest();
                request.Launch.ShowTemplateLauncher = true;
                SetUserSelectionCriteria(request);

                _documentService?.RequestDocument(request)
                    ?.ContinueWith(
                    task =>
                    {
                        try
                        {
                            AllowInteraction = true;
                        }
                        catch
                        {
                        }
                    });

            }
            catch (Exception ex)
            {
                AllowInteraction = true;
                _logger.Error(ex);
            }
        }

        /// <summary>
        /// Authors fill Author and everyone else fills Typist. Email tolerates a null user, but
        /// FirstName and LastName are read directly, so a null current user throws and the caller's
        /// catch restores interaction.
        /// </summary>
        private void SetUserSelectionCriteria(IDocumentRequest request)
        {
            IAuthorSelectionCriteria userCriteria = UserIsAuthor
                ? request.Author
                : request.Typist;
            var currentUser = _userService.GetCurrentUser();
            userCriteria.Email = currentUser?.UserEmails?.FirstOrDefault();
            userCriteria.FirstName = currentUser.FirstName;
            userCriteria.LastName = currentUser.LastName;
        }

        private void SetTemplateSelectionCriteria(IDocumentRequest request, IQuickLaunchEntry entry)
        {
            request.Template.IceFile = entry.IceFile;
            request.Template.TemplateId = entry.TemplateId;
        }

        private IDocumentRequest GenerateDocumentRequest()
        {
            var request = _unityContainer.Resolve<IDocumentRequest>();
            request.RequestSource = "TalraLioHub";
            return request;
        }

        /// <summary>
        /// Items are resolved from the container so DocumentComboBoxItemTemplateSelector can match
        /// them by their interfaces.
        /// </summary>
        private IDropDownButtonItem GenerateDropDownButtonItem(string text, ICommand command)
        {
            var item = _unityContainer.Resolve<IDropDownButtonItem>();
            item.Text = text;
            item.Command = command;
            return item;
        }

        private IDropDownLabelItem GenerateDropDownLabelItem(string text)
        {
            var item = _unityContainer.Resolve<IDropDownLabelItem>();
            item.Text = text;
            return item;
        }

        /// <summary>
        /// Assigned once in PopulateDropDownItems with no change notification; later content
        /// changes reach the view through the ObservableCollection itself.
        /// </summary>
        public ObservableCollection<object> DocumentDropDownItems
        {
            get
            {
                return _talraLioCreateDropDownItems;
            }
        }

        public bool AllowInteraction
        {
            // The setter only records the enabled flag, so setting true while _userInfo is null
            // still reads false.
            get
            {
                return _userInfo != null && _enabled;
            }
            set
            {
                _enabled = value;
                OnPropertyChanged(() => AllowInteraction);
            }
        }

        /// <summary>
        /// Items go in this order: the launch button, then the global label and its entries, then
        /// the personal label and its entries. A label appears only when its group has entries. For
        /// example, no global and two personal entries give four items: launch, personal label and
        /// two templates.
        /// </summary>
        private void PopulateDropDownItems()
        {
            _talraLioCreateDropDownItems = new ObservableCollection<object>();
            _talraLioCreateDropDownItems.Add(GenerateDropDownButtonItem(Resources.LaunchTalraLioCreate, LaunchTalraLioCreateCommand));

            var globalEntries = _quickLaunchClient.GetGlobalEntries();
            if (globalEntries.Any())
            {
                _talraLioCreateDropDownItems.Add(GenerateDropDownLabelItem(Resources.GlobalTemplates));
                AddDropDownItemsForQuickLaunchEntries(globalEntries);
            }

            var personalEntries = _quickLaunchClient.GetPersonalEntries();
            if (personalEntries.Any())
            {
                _talraLioCreateDropDownItems.Add(GenerateDropDownLabelItem(Resources.PersonalTemplates));
                AddDropDownItemsForQuickLaunchEntries(personalEntries);
            }
        }

        /// <summary>
        /// Entries are sorted by DisplayName, and a null name is shown as empty text. Each
        /// command's lambda captures its own entry because the foreach variable is fresh on every
        /// iteration.
        /// </summary>
        private void AddDropDownItemsForQuickLaunchEntries(System.Collections.Generic.IEnumerable<IQuickLaunchEntry> entries)
        {
            foreach (var entry in entries.OrderBy(x => x.DisplayName))
            {
                _talraLioCreateDropDownItems.Add(GenerateDropDownButtonItem(entry.DisplayName ?? string.Empty,
                    new DelegateCommand(() => OnQuickLaunchOptionClicked(entry))));
            }
        }

        /// <summary>
        /// Unlike LaunchTalraLioCreate, this path requests no template launcher. The template comes
        /// from the entry and the wizard flag from the hub ribbon preference, which reads as false
        /// when the setting cannot be read.
        /// </summary>
        private void OnQuickLaunchOptionClicked(IQuickLaunchEntry entry)
        {
            try
            {
                AllowInteraction = false;

                var request = GenerateDocumentRequest();
                SetUserSelectionCriteria(request);
                SetTemplateSelectionCriteria(request, entry);
                request.Launch.ShowWizard = _settingsHelper.ShowWizardFromHubRibbon;

                _documentService?.RequestDocument(request)
                    ?.ContinueWith(
                    task =>
                    {
                        try
                        {
                            AllowInteraction = true;
                        }
                        catch
                        {
                        }
                    });
            }
            catch (Exception ex)
            {
                AllowInteraction = true;
                _logger.Error(ex);
            }
        }
    }
}
