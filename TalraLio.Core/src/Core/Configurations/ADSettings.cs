/*
 * Holds the Active Directory flags and domain-to-controller mappings apart from the configuration
 * system.
 */
using System.Collections.Generic;

namespace TalraLio.Core.Configurations
{
    /// <summary>
    /// Plain copy of the activeDirectorySettings section.
    /// </summary>
    public class ADSettings
    {
        public ADSettings()
        {
            // Starts empty so mappings can be added without a null check.
            DomainMappings = new List<DomainMapping>();
        }
        public bool UseDomainMappings { get; set; }
        public bool UseCustomDCResolution { get; set; }
        public bool Use521Authentication { get; set; }
        public List<DomainMapping> DomainMappings { get; set; } 
    }
}
