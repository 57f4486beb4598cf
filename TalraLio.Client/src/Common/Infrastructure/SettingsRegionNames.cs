namespace TalraLio.Client.Common.Infrastructure
{
    /// <summary>
    /// Regions of the settings window.
    /// </summary>
    public static class SettingsRegionNames
    {
        public const string PreferencesRegion = "PreferencesRegion";

        public const string ContentRegion = "ContentRegion";

        public const string NavigationRegion = "NavigationRegion";
    }
}
