/*
 * Declares the configuration contracts. IDataConfiguration covers folder locations, placeholder
 * path expansion and on/off flags, and DataConfiguration implements it. IConfiguration extends it
 * with network folders, keyed settings at user, machine and firm scope, and product and
 * integration flags.
 */
namespace TalraLio.Office.Create.Data.Config
{
    public interface IConfiguration : IDataConfiguration
    {
        string iTemplatesFolder { get; }
        string NetworkTemplatesFolder { get; }
        string NetworkDataFolder { get; } 
        bool ShowNativeFileNew { get; }
        /// <summary>
        /// The only settable property in either contract.
        /// </summary>
        int RecentAuthorsCount { get; set; }
        /// <summary>
        /// Each scope pairs a getter and a setter overload keyed by name. Firm settings have a
        /// getter only.
        /// </summary>
        string UserSettings(string key);
        void UserSettings(string key, string value);
        string MachineSettings(string key);
        void MachineSettings(string key, string value);
        string FirmSettings(string key);
        string CurrentUserName { get; }
        string DMSType { get; }
        string InstallationPath { get; }
        bool IsEditingAdminData { get; } 
        bool IsEditingTemplates { get; }
        bool IsProductKeyValid { get; }
        bool AllowGlobaliEncore { get; }
        string WordLaunchTemplate { get; }
        int LoggingLevel { get; }
        string XMLResource(string path, string query);
        bool IsOutlookEnabled { get; }
        bool IsLotusNotesEnabled { get; }
        bool IsInteractionEnabled { get; }
        bool IsInteractionMoEnabled { get; }
        bool IsOfficeAcceleratorEnabled { get; }
        bool IsPracticeManagementEnabled { get; }
    }

    public interface IDataConfiguration
    {
        string MachineDataFolder { get; }
        string UserDataFolder { get; }
        string TemplatesFolder { get; }
        string InstallationFolder { get; }
        /// <summary>
        /// In DataConfiguration, this replaces a leading folder placeholder and then expands
        /// environment variables.
        /// </summary>
        string ExpandPath(string path);
        bool DEBUG { get; }
        bool TalraLioEnabled { get; }
        bool IsSQLInstallation { get; }
        bool IsNetworkOnlyMode { get; }

    }
}
