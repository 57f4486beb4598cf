/*
 * Maps any culture onto one of a fixed set of supported cultures, falling back first to the
 * culture's parent and then to en-US.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TalraLio.Core.Globalisation
{
    public static class LanguageUtilities
    {
        /// <summary>
        /// Builds a new list on each read, so callers may change the result without affecting later
        /// reads.
        /// </summary>
        public static List<CultureInfo> SupportedLanguages
        {
            get
            {
                return new List<CultureInfo> { CultureInfo.GetCultureInfo("en-US"), CultureInfo.GetCultureInfo("en-GB"), CultureInfo.GetCultureInfo("fr"), CultureInfo.GetCultureInfo("fr-CA"), CultureInfo.GetCultureInfo("nl"), CultureInfo.GetCultureInfo("de") };
            }
        }

        public static readonly CultureInfo DefaultCulture = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Checks only one parent level. Example: fr-BE is not listed but its parent fr is, so fr
        /// is returned; de-AT gives de; en-AU has parent en, which is not listed, so it gives
        /// en-US.
        /// </summary>
        public static CultureInfo GetSupportedCultre(CultureInfo culture)
        {
            if (SupportedLanguages.Contains(culture))
            {
                return culture;
            }
            else if (SupportedLanguages.Contains(culture.Parent))
            {
                return culture.Parent;
            }
            else
                return DefaultCulture;
        }

        public static string GetSupportedCultreName(string cultureName)
        {
            if (string.IsNullOrEmpty(cultureName))
            {
                return DefaultCulture.Name;
            }
            // GetCultureInfo throws on unknown names, and the catch turns that and any other
            // failure into the default name.
            try
            {
                var cultureInfo = CultureInfo.GetCultureInfo(cultureName);

                return GetSupportedCultre(cultureInfo).Name;
            }
            catch (Exception)
            {
                return DefaultCulture.Name;
            }
        }
    }
}
