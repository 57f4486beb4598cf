/*
 * Declares the Configuration members that are used, from the app settings and connection strings
 * to the service model group and the three Save overloads.
 */
using System.Configuration;
using System.ServiceModel.Configuration;

namespace TalraLio.Core
{
    /// <summary>
    /// The parts of System.Configuration.Configuration that ConfigEditor uses.
    /// </summary>
    public interface IConfigurationWrapper
    {
        AppSettingsSection AppSettings { get; }
        ConnectionStringsSection ConnectionStrings { get; }
        string FilePath { get; }
        bool HasFile { get; }
        ConfigurationSection GetSection(string sectionName);
        void AddSection(string sectionName, ConfigurationSection section);
        /// <summary>
        /// The service model settings as a section group rather than a single section.
        /// </summary>
        ServiceModelSectionGroup GetServiceModelSection();
        void Save();
        void Save(ConfigurationSaveMode saveMode);
        /// <summary>
        /// The three overloads mirror Configuration.Save, so callers choose the save mode and
        /// forcing.
        /// </summary>
        void Save(ConfigurationSaveMode saveMode, bool forceSaveAll);
    }
}
