/*
 * Stores two wizard preferences as local user settings, saving false as the setting's own key and
 * true as an empty string.
 */
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.NetCommon;

namespace TalraLio.Client.Module.Create.Helpers
{

    public class UserSettingsHelper : IUserSettingsHelper
    {
        private IUserSettingsService _userSettingsService;
        public UserSettingsHelper(ISession session)
        {
            _userSettingsService = session.GetService<IUserSettingsService>();
        }

        /// <summary>
        /// Reads true unless the stored string equals the key. Any exception in the read or
        /// comparison returns the default, so ShowWizardFromDictations falls back to true and
        /// ShowWizardFromHubRibbon to false.
        /// </summary>
        private bool GetSetting(string setting, bool defaultSettingValue)
        {
            try
            {
                return !_userSettingsService.GetLocalSetting<string>(setting).Equals(setting);
            }
            catch
            {
                return defaultSettingValue;
            }
        }

        /// <summary>
        /// Saving false stores the key, which GetSetting matches and reads back as false; saving
        /// true stores an empty string, read back as true. Failures are swallowed and leave the
        /// previous value.
        /// </summary>
        private void SaveSetting(string setting, bool value)
        {
            try
            {
                _userSettingsService.SetLocalSetting(setting, !value ? setting : string.Empty);
            }
            catch
            {
            }
        }

        public bool ShowWizardFromDictations
        {
            get { return GetSetting(UserSettingKeys.ShowWizardFromDictations, true); }
            set { SaveSetting(UserSettingKeys.ShowWizardFromDictations, value); }
        }

        public bool ShowWizardFromHubRibbon
        {
            get { return GetSetting(UserSettingKeys.ShowWizardFromHubRibbon, false); }
            set { SaveSetting(UserSettingKeys.ShowWizardFromHubRibbon, value); }
        }
    }

    public interface IUserSettingsHelper
    {
        bool ShowWizardFromDictations { get; set; }
        bool ShowWizardFromHubRibbon { get; set; }
    }
}
