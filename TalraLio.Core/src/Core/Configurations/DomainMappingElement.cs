/*
 * One mapping entry in the configuration file. It has a required domain attribute that serves as
 * its key and a required domainController attribute.
 */
using System.Configuration;

namespace TalraLio.Core.Configurations
{
    public class DomainMappingElement : ConfigurationElement
    {
        public const string ElementName = "mapping";

        /// <summary>
        /// IsKey agrees with DomainMappingCollection.GetElementKey, which also keys on Domain.
        /// </summary>
        [ConfigurationProperty("domain", IsRequired = true, IsKey = true)]
        public string Domain
        {
            get => (string)this["domain"];
            set => this["domain"] = value;
        }

        [ConfigurationProperty("domainController", IsRequired = true)]
        public string DomainController
        {
            get => (string)this["domainController"];
            set => this["domainController"] = value;
        }
    }
}
