/*
 * Maps the activeDirectorySettings configuration section: a domainMappings collection plus three
 * boolean attributes. Each property reads and writes the base ConfigurationSection indexer under
 * its attribute name, so those strings must match the ConfigurationProperty names.
 * ADSettingsConfigHelper converts between this section and the plain ADSettings object.
 */
using System.Configuration;

namespace TalraLio.Core.Configurations
{
    public class ADSettingsConfigurationSection : ConfigurationSection
    {
        public const string SectionName = "activeDirectorySettings";

        public ADSettingsConfigurationSection()
        { }

        /// <summary>
        /// Builds a section with a prepared mapping collection already in place.
        /// </summary>
        public ADSettingsConfigurationSection(DomainMappingCollection collection)
        {
            this["domainMappings"] = collection;
        }

        /// <summary>
        /// BasicMap makes entries appear as mapping elements directly, without add, remove or clear
        /// wrappers.
        /// </summary>
        [ConfigurationProperty("domainMappings", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(DomainMappingCollection), CollectionType = ConfigurationElementCollectionType.BasicMap)]
        public DomainMappingCollection DomainMappings
        {
            get
            {
                return (DomainMappingCollection)this["domainMappings"];
            }
            set
            {
                this["domainMappings"] = value;
            }
        }

        /// <summary>
        /// The attribute is required, so a stored section that omits it fails to load. GetSettings
        /// catches such failures and returns default settings.
        /// </summary>
        [ConfigurationProperty("UseDomainMappings", IsRequired = true, DefaultValue = false)]
        public bool UseDomainMappings
        {
            get
            {
                return (bool)this["UseDomainMappings"];
            }
            set
            {
                this["UseDomainMappings"] = value;
            }
        }

        [ConfigurationProperty("UseCustomDCResolution", IsRequired = true, DefaultValue = false)]
        public bool UseCustomDCResolution
        {
            get
            {
                return (bool)this["UseCustomDCResolution"];
            }
            set
            {
                this["UseCustomDCResolution"] = value;
            }
        }

        [ConfigurationProperty("Use521Authentication", IsRequired = true, DefaultValue = false)]
        public bool Use521Authentication {
            get
            {
                // The cast to bool relies on the DefaultValue of false when a new section has no
                // stored value.
                return (bool)this["Use521Authentication"];
            }
            set
            {
                this["Use521Authentication"] = value;
            }
        }
    }
}
