/*
 * A configuration collection of mapping elements, keyed by domain name, that backs the
 * domainMappings property of the Active Directory section. While the file is read, the
 * configuration system creates entries with CreateNewElement, matches tags with ElementName and
 * IsElementName, and indexes entries with GetElementKey. Add and Clear expose the protected base
 * methods so ADSettingsConfigHelper can rebuild the list.
 */
using System;
using System.Collections.Generic;
using System.Configuration;

namespace TalraLio.Core.Configurations
{
    /// <summary>
    /// A collection of domain mappings
    /// </summary>
    public class DomainMappingCollection : ConfigurationElementCollection
    {
        /// <summary>
        /// This is the same name the section uses for its collection property.
        /// </summary>
        public const string SectionName = "domainMappings";

        public DomainMappingCollection()
        { }

        /// <summary>
        /// Seeds the collection from existing elements in their given order.
        /// </summary>
        internal DomainMappingCollection(IEnumerable<DomainMappingElement> mappingElements)
        {
            foreach (var mappingElement in mappingElements)
                BaseAdd(mappingElement);
        }

        public override ConfigurationElementCollectionType CollectionType
        {
            get { return ConfigurationElementCollectionType.BasicMap; }
        }

        protected override ConfigurationElement CreateNewElement()
        {
            return new DomainMappingElement();
        }

        protected override string ElementName
        {
            // Together with BasicMap, this makes each entry appear as a mapping tag.
            get { return DomainMappingElement.ElementName; }
        }

        protected override bool IsElementName(string elementName)
        {
            return (elementName == DomainMappingElement.ElementName);
        }

        /// <summary>
        /// Entries are keyed by Domain, so two mappings for the same domain share one key. A
        /// non-mapping element raises ConfigurationErrorsException instead of producing a key.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            if (element == null)
                throw new ArgumentNullException("element");
            var mappingElement = element as DomainMappingElement;
            if (mappingElement == null)
                throw new ConfigurationErrorsException("The element parameter was not a DomainMappingElement");

            return mappingElement.Domain;
        }

        /// <summary>
        /// Adds a DomainMappingElement to the configuration
        /// </summary>
        public void Add(DomainMappingElement element)
        {
            BaseAdd(element);
        }

        /// <summary>
        /// Clears all current DomainMappingElements
        /// </summary>
        public void Clear()
        {
            BaseClear();
        }
    }
}
