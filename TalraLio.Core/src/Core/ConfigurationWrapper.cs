/*
 * Passes every IConfigurationWrapper member straight to the one System.Configuration.Configuration
 * object handed to the constructor. Nothing is copied or cached, so sections returned here are
 * that configuration's live objects, and edits made to them are written out by a later Save on
 * this wrapper.
 */
using System.Configuration;
using System.ServiceModel.Configuration;

namespace TalraLio.Core
{
    public class ConfigurationWrapper : IConfigurationWrapper
    {
        /// <summary>
        /// Set once in the constructor and never checked; a null configuration fails only when a
        /// member is first used.
        /// </summary>
        private readonly Configuration _configuration;

        public ConfigurationWrapper(Configuration configuration)
        {
            _configuration = configuration;
        }

        public AppSettingsSection AppSettings => _configuration.AppSettings;

        public ConnectionStringsSection ConnectionStrings => _configuration.ConnectionStrings;

        public string FilePath => _configuration.FilePath;

        public bool HasFile => _configuration.HasFile;

        public ConfigurationSection GetSection(string sectionName)
        {
            return _configuration.GetSection(sectionName);
        }

        public void AddSection(string sectionName, ConfigurationSection section)
        {
            _configuration.Sections.Add(sectionName, section);
        }

        public ServiceModelSectionGroup GetServiceModelSection()
        {
            // The system.serviceModel section group of the same configuration, so endpoint or
            // binding edits made on it are saved with the rest.
            return ServiceModelSectionGroup.GetSectionGroup(_configuration);
        }

        public void Save()
        {
            _configuration.Save();
        }

        public void Save(ConfigurationSaveMode saveMode)
        {
            // The save mode picks how much is written, for example only modified settings or the
            // full file.
            _configuration.Save(saveMode);
        }

        public void Save(ConfigurationSaveMode saveMode, bool forceSaveAll)
        {
            // With forceSaveAll set, sections are written even when nothing in them has changed.
            _configuration.Save(saveMode, forceSaveAll);
        }
    }
}
