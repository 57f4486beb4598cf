// Stand-in for the client application's PersistedAuthorDataProvider: keeps a secretary's last
// author as a local user setting.
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.Client.Forms.DataProviders.Interfaces;
using TalraLio.NetCommon;

namespace TalraLio.Client.Forms.DataProviders
{
    public class PersistedAuthorDataProvider : IPersistedAuthorDataProvider
    {
        private readonly IUserSettingsService _userSettingsService;

        public PersistedAuthorDataProvider(ISession session)
        {
            _userSettingsService = session.GetService<IUserSettingsService>();
        }

        public UserSearchFieldOption GetPersistedAuthorDetails()
        {
            return _userSettingsService.GetLocalSetting<UserSearchFieldOption>(UserSettingKeys.PersistedAuthorForSecretary);
        }

        public void SaveAuthorForSecretary(UserSearchFieldOption author)
        {
            _userSettingsService.SetLocalSetting(UserSettingKeys.PersistedAuthorForSecretary, author);
        }
    }
}
