namespace TalraLio.Client.API.Services.Interfaces
{
    /// <summary>
    /// Settings kept for the current user on this machine, by key; handed in by the client
    /// application.
    /// </summary>
    public interface IUserSettingsService
    {
        T GetLocalSetting<T>(string key);

        void SetLocalSetting<T>(string key, T value);

        void DeleteLocalSetting(string key);
    }
}
