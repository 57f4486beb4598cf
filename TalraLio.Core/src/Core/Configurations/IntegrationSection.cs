/*
 * Defines the integrations configuration section and a helper to register entries. Configuration
 * reads the section through ConfigurationManager and returns null on any error.
 * RegisterIntegration works through an IConfigEditor: it creates and saves the section if missing,
 * then adds a type and target entry and saves again.
 */
using System.Configuration;

namespace TalraLio.Core.Configurations
{
	public class IntegrationSection : ConfigurationSection
	{
		public const string SectionName = "integrations";

		/// <summary>
		/// An empty name with IsDefaultCollection places the integration elements directly under
		/// the section element.
		/// </summary>
		[ConfigurationProperty("", IsDefaultCollection = true, IsKey = false, IsRequired = false)]
		public IntegrationsCollection Items
		{
			get
			{
				return (IntegrationsCollection)this[""];
			}
		}

		public static IntegrationSection Configuration
		{
			get
			{
				try
				{
					// Read failures become null, so callers cannot tell a missing section from one
					// that failed to load.
					return ConfigurationManager.GetSection(SectionName) as IntegrationSection;
				}
				catch
				{
					return null;
				}
			}
		}

		private static void EnsureSectionExists(IConfigEditor configEditor)
		{
			// Errors here are swallowed. If GetSection then yields null, RegisterIntegration
			// returns false.
			try
			{
				if (configEditor.GetSection(SectionName) == null)
				{
					var configurationSection = new IntegrationSection();
					configEditor.AddSection(SectionName, configurationSection);
					configEditor.Save();
				}
			}
			catch
			{ }
		}

		public static bool RegisterIntegration(IConfigEditor configEditor, string type, string target)
		{
			EnsureSectionExists(configEditor);
			var section = configEditor.GetSection(SectionName) as IntegrationSection;
			if (section != null)
			{
				section.Items.Add(type, target);
				configEditor.Save();
				// Returns true once the entry is added and saved; returns false only when the
				// section is not an IntegrationSection.
				return true;
			}
			return false;
		}
	}
}
