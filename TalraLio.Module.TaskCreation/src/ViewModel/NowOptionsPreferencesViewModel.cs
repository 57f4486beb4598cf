/*
 * A settings page that decides whether a secretary may keep a persisted author, and holds whether
 * that option is switched on. Whether the option is allowed is worked out again on each Refresh
 * and each time user rights change. When it is allowed, Refresh loads the stored on/off value from
 * local settings. Changing the value from the UI marks the page as modified. Save writes the value
 * back and removes the stored author when the option is off.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Common.Infrastructure.ViewModel;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.NetCommon;
using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Module.TaskCreation.ViewModel
{

    /// <summary>
    /// Options Preferences View Model Base
    /// </summary>
    public class NowOptionsPreferencesViewModel : SettingsViewModelBase, INowOptionsPreferencesViewModel, ISettingsContentViewModel
    {
        private readonly ISession _session;
        private bool _isPersistAuthorAllowed;
        private bool _isPersistedAuthorEnabled;
        private readonly IUserSettingsService _userSettingsService;
        private readonly IUserRightService _userRightService;

        public NowOptionsPreferencesViewModel(ISession session, IEventAggregator eventAggregator)
            : base(eventAggregator)
        {
            if (session == null)
                throw new ArgumentNullException("session");
            _session = session;
            _userSettingsService = _session.GetService<IUserSettingsService>();
            _userRightService = _session.GetService<IUserRightService>();
            // Keeps IsPersistAuthorAllowed up to date when rights change while this page exists,
            // not only when it refreshes.
            _userRightService.RightsModified += _userRightService_RightsModified;
        }

        void _userRightService_RightsModified(object sender)
        {
            PersistAuthorValidation();
        }

        private void PersistAuthorValidation()
        {
            // True only when the role includes the SuperSecretary flag and the rights service
            // accepts the two on-behalf-of rights in its subset check. Both must hold.
            IsPersistAuthorAllowed = _session.SessionInfo.UserInfo.UserRole.HasFlag(UserRole.SuperSecretary) &&
                _userRightService.UserHasSubsetOfRights(new List<Guid>
                                                        {
                                                            PelriRo.UserRights.CreateTaskOnBehalfOf,
                                                            PelriRo.UserRights.CreateNowTaskOnBehalfOfAnyAuthor
                                                        });
        }

        protected override void Refresh()
        {
            PersistAuthorValidation();
            // When the option is not allowed, the stored setting is not read, and
            // IsPersistedAuthorEnabled keeps whatever value it had before.
            if (IsPersistAuthorAllowed)
            {
                // Writes the field instead of the property, so loading the stored value does not
                // set Modified. Change notification is therefore raised by hand on the next line.
                _isPersistedAuthorEnabled = _userSettingsService.GetLocalSetting<bool>(UserSettingKeys.RetainPersistedAuthor);
                OnPropertyChanged(() => IsPersistedAuthorEnabled);
            }

        }

        protected override void Unsubscribe() { }

        public bool IsPersistAuthorAllowed
        {
            get
            {
                return _isPersistAuthorAllowed;
            }
            set
            {
                if (_isPersistAuthorAllowed != value)
                {
                    _isPersistAuthorAllowed = value;
                    OnPropertyChanged(() => IsPersistAuthorAllowed);
                }
            }
        }

        public bool IsPersistedAuthorEnabled
        {
            get
            {
                return _isPersistedAuthorEnabled;
            }
            set
            {
                if (_isPersistedAuthorEnabled != value)
                {
                    _isPersistedAuthorEnabled = value;
                    OnPropertyChanged(() => IsPersistedAuthorEnabled);
                    // Modified is set only on a real change coming through the property. Setting
                    // the same value again leaves the page unmodified.
                    Modified = true;
                }
            }
        }

        protected override void Save(SaveSettingsEventArgs obj)
        {
            // The flag is saved even when the user is not allowed the option. In that case it
            // holds whatever value was last loaded or set.
            _userSettingsService.SetLocalSetting(UserSettingKeys.RetainPersistedAuthor, IsPersistedAuthorEnabled);
            // Turning the option off also deletes the author stored for the secretary, so a later
            // session finds no stale author to reuse.
            if(IsPersistedAuthorEnabled==false)
                _userSettingsService.DeleteLocalSetting(UserSettingKeys.PersistedAuthorForSecretary);
            // Clears the unsaved-changes marker only after both setting operations have run.
            Modified = false;
        }
    }
}
