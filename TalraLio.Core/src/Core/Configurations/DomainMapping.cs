/*
 * A detached domain-to-controller pair that ADSettingsConfigHelper copies to and from
 * DomainMappingElement.
 */
namespace TalraLio.Core.Configurations
{
    public class DomainMapping
    {
        public string Domain { get; set; }
        public string DomainController { get; set; }
    }
}
