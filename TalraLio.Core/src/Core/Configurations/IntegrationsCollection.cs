/*
 * A collection of integration elements keyed by their type, read from integration tags placed
 * directly under the integrations section. The attribute and the overrides declare the same
 * collection type and element name. The collection reports itself writable so Add can change it at
 * run time before IntegrationSection saves.
 */
using System.Configuration;

namespace TalraLio.Core.Configurations
{
	[ConfigurationCollection(typeof(IntegrationElement),
		AddItemName = integrationPropertyName,
		CollectionType = ConfigurationElementCollectionType.BasicMapAlternate)]
	public class IntegrationsCollection : ConfigurationElementCollection
	{
		internal const string integrationPropertyName = "integration";

		public override ConfigurationElementCollectionType CollectionType
		{
			get
			{
				return ConfigurationElementCollectionType.BasicMapAlternate;
			}
		}

		protected override string ElementName
		{
			get
			{
				return integrationPropertyName;
			}
		}

		protected override bool IsElementName(string elementName)
		{
			return elementName == integrationPropertyName;
		}

		protected override object GetElementKey(ConfigurationElement element)
		{
			return (element as IntegrationElement).Type;
		}

		protected override ConfigurationElement CreateNewElement()
		{
			return new IntegrationElement();
		}

		/// <summary>
		/// BaseAdd refuses to add to a read-only collection, so this override is what lets Add
		/// work.
		/// </summary>
		public override bool IsReadOnly()
		{
			return false;
		}

		public IntegrationElement this[string name]
		{
			get
			{
				// Looks an entry up by its type key; BaseGet returns null when no entry has that
				// key.
				return (IntegrationElement)BaseGet(name);
			}
		}

		public void Add(string type, string target)
		{
			BaseAdd(new IntegrationElement
			{
				Type = type,
				Target = target
			});
		}
	}
}
