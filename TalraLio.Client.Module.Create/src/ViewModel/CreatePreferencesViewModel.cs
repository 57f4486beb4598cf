/*
 * Backs the Create preferences panel: on Refresh it loads two wizard-display settings from the
 * user settings helper, tracks edits through Modified, and writes them back on Save. Enabled
 * follows the user's integration right and is re-read when rights change, when the connection
 * comes up, and on each Refresh. Whether the dictations setting may be edited depends on the
 * profiling helper's DMS flag, which is also read during Refresh.
 */
using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.ViewModel;
using TalraLio.Client.Module.Create.Helpers;
using TalraLio.Client.Module.Create.Interfaces;
using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.NetCommon;

namespace TalraLio.Client.Module.Create.ViewModel
{
    public class CreatePreferencesViewModel : SettingsViewModelBase, ICreatePreferencesViewModel
    {
        private readonly IUserSettingsHelper _userSettingsHelper;
        private readonly IUserRightService _userRightsService;
        private readonly IHubProfilingHelper _profilingHelper;
        
        private bool _enabled;
        private bool _showWizardFromDictations;
        private bool _showWizardFromHubRibbon;

        private bool _showWizardFromDictationsPreferenceEnabled;

        public CreatePreferencesViewModel(ISession session, IUserSettingsHelper userSettingsHelper, IEventAggregator eventAggregator,
            IHubProfilingHelper profilingHelper)
            : base(eventAggregator)
        {
            _userSettingsHelper = userSettingsHelper;
            _profilingHelper = profilingHelper;
            // The rights service comes from the session rather than the container. Both events are
            // subscribed once here, so Enabled keeps tracking rights and connection changes
            // between refreshes.
            _userRightsService = session.GetService<IUserRightService>();

            session.ConnectionStatusChanged += OnConnectionStatusChanged;
            _userRightsService.RightsModified += OnUserRightsModified;
        }

        protected override void Refresh()
        {
            // Fields are set directly, bypassing the setters, so loading stored values does not
            // mark the page Modified; change notifications are raised explicitly below.
            _showWizardFromDictations = _userSettingsHelper.ShowWizardFromDictations;
            _showWizardFromHubRibbon = _userSettingsHelper.ShowWizardFromHubRibbon;
            // The chained assignment clears both the preference-enabled flag and Modified; the
            // flag is recomputed at the end of Refresh.
            _showWizardFromDictationsPreferenceEnabled = Modified = false;

            // Passing null is harmless because the handler ignores its sender; this re-reads the
            // right on every refresh.
            OnUserRightsModified(null);
            OnPropertyChanged(() => ShowWizardFromDictations);
            OnPropertyChanged(() => ShowWizardFromHubRibbon);

            // The preference is enabled only when the DMS profiling flag is false; for example, a
            // true flag yields false here.
            ShowWizardFromDictationsPreferenceEnabled = !_profilingHelper.DMSProfilingHelper;
        }


        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                OnPropertyChanged(() => Enabled);
            }
        }

        public bool ShowWizardFromDictations
        {
            get { return _showWizardFromDictations; }
            set
            {
                // The equality check keeps a rebind of the same value from raising a notification
                // or setting Modified.
                if (_showWizardFromDictations != value)
                {
                    _showWizardFromDictations = value;
                    OnPropertyChanged(() => ShowWizardFromDictations);
                    Modified = true;
                }
            }
        }

        public bool ShowWizardFromHubRibbon
        {
            get { return _showWizardFromHubRibbon; }
            set
            {
                if (_showWizardFromHubRibbon != value)
                {
                    _showWizardFromHubRibbon = value;
                    OnPropertyChanged(() => ShowWizardFromHubRibbon);
                    Modified = true;
                }
            }
        }
      
        private void OnConnectionStatusChanged(object sender, API.Comms.Session.ConnectionStatusChangedArgs args)
        {
            // Only the Up state re-evaluates the right; other states leave Enabled as it was.
            if (args.ConnectionStatus == ConnectionStatus.Up)
            {
                Enabled = UserHasEnableTalraLioCreateIntegrationRight;
            }
        }

        private bool UserHasEnableTalraLioCreateIntegrationRight
        {
            get { return _userRightsService.UserHasRight(PelriRo.UserRights.EnableTalraLioCreateIntegration); }
        }

        private void OnUserRightsModified(object sender)
        {
            Enabled = UserHasEnableTalraLioCreateIntegrationRight;
        }

        /// <summary>
        /// Writes both values regardless of which changed, ignores args, then clears Modified to
        /// mark the page unchanged.
        /// </summary>
        protected override void Save(SaveSettingsEventArgs args)
        {
            _userSettingsHelper.ShowWizardFromDictations = ShowWizardFromDictations;
            _userSettingsHelper.ShowWizardFromHubRibbon = ShowWizardFromHubRibbon;
            Modified = false;
        }

        /// <summary>
        /// Unlike the two settings, changing this flag or Enabled never sets Modified, so neither
        /// triggers a save.
        /// </summary>
        public bool ShowWizardFromDictationsPreferenceEnabled
        {
            get { return _showWizardFromDictationsPreferenceEnabled; }
            set
            {
                _showWizardFromDictationsPreferenceEnabled = value;
                OnPropertyChanged(() => ShowWizardFromDictationsPreferenceEnabled);
            }
        }
    }
}
