/*
 * Moves Active Directory settings between ADSettings and the activeDirectorySettings section
 * through an IConfigEditor. GetSettings copies the section into a new ADSettings object.
 * UpdateSettings overwrites the section's mappings and flags, creating the section if it is
 * absent, but calls no Save, so persisting is left to the owner of the editor. VerifyThumbprint
 * checks only the textual shape of a thumbprint.
 */
using System.Text.RegularExpressions;

namespace TalraLio.Core.Configurations
{
	/// <summary>
	/// A config helper for the Active Directory settings
	/// </summary>
	public class ADSettingsConfigHelper : IConfigHelper<ADSettings>
	{
		private readonly IConfigEditor _configEditor;
		/// <summary>
		/// Matches exactly 20 hex byte pairs, each optionally followed by one space. Both 40 bare
		/// hex digits and space-separated pairs pass, and so does a trailing space after the last
		/// pair.
		/// </summary>
		private readonly Regex _validator = new Regex("^([ABCDEFabcdef0-9]{2}[ ]?){20}$");

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="configEditor">The config editor implementation</param>
		public ADSettingsConfigHelper(IConfigEditor configEditor)
		{
			_configEditor = configEditor;
		}

		public ADSettings GetSettings()
		{
			var settings = new ADSettings();

			// Any error reading the section returns defaults: no mappings and all flags false.
			try
			{
				var section = _configEditor.GetSection(ADSettingsConfigurationSection.SectionName) as ADSettingsConfigurationSection;
				// A missing section, or a section of another type, leaves the defaults in place.
				if (section != null)
				{
					foreach (DomainMappingElement mapping in section.DomainMappings)
					{
						settings.DomainMappings.Add(new DomainMapping
						{
							Domain = mapping.Domain,
							DomainController = mapping.DomainController,
						});
					}

					settings.UseCustomDCResolution = section.UseCustomDCResolution;
					settings.UseDomainMappings = section.UseDomainMappings;
					settings.Use521Authentication = section.Use521Authentication;
				}
			}
			catch
			{}

			return settings;
		}

		public void UpdateSettings(ADSettings settings)
		{
			// Unlike GetSettings, this method does not catch errors from the editor; they reach
			// the caller.
			var section = _configEditor.GetSection(ADSettingsConfigurationSection.SectionName) as ADSettingsConfigurationSection;
			if (section == null)
			{
				section = new ADSettingsConfigurationSection();
				_configEditor.AddSection(ADSettingsConfigurationSection.SectionName, section);
			}
			// Mappings are cleared first so the section ends up holding exactly the passed list
			// rather than a merge with the old one.
			section.DomainMappings.Clear();

			foreach (var domainMapping in settings.DomainMappings)
			{
				var mappingElement = new DomainMappingElement
				{
					Domain = domainMapping.Domain,
					DomainController = domainMapping.DomainController
				};
				section.DomainMappings.Add(mappingElement);
			}

			section.UseCustomDCResolution = settings.UseCustomDCResolution;
			section.UseDomainMappings = settings.UseDomainMappings;
			section.Use521Authentication = settings.Use521Authentication;
		}

		public bool VerifyThumbprint(string thumbprint)
		{
			// Regex.IsMatch throws ArgumentNullException for a null thumbprint.
			return _validator.IsMatch(thumbprint);
		}
	}
}
