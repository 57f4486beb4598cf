/*
 * A single integration entry with required type and target attributes; type is its key in the
 * collection.
 */
using System.Configuration;

namespace TalraLio.Core.Configurations
{
	public class IntegrationElement : ConfigurationElement
	{
		/// <summary>
		/// Type must be unique within IntegrationsCollection because GetElementKey returns it.
		/// </summary>
		[ConfigurationProperty("type", IsRequired = true, IsKey = true)]
		public string Type
		{
			get { return this["type"].ToString(); }
			set { this["type"] = value; }
		}

		[ConfigurationProperty("target", IsRequired = true)]
		public string Target
		{
			get { return this["target"].ToString(); }
			set { this["target"] = value; }
		}
	}
}
