/*
 * Converts a wildcard search term into an anchored regular expression: literal text is escaped and
 * grouped, and each wildcard becomes ".*".
 */
using System.Text.RegularExpressions;

namespace TalraLio.Core
{
    public static class RegexBuilder
    {
        public static string GeneratePatternFromWildCardedSearch(
            string searchTerm,
            char wildcard)
        {
            string pattern = "";
            if (!string.IsNullOrEmpty(searchTerm))
            {
                pattern += "^";
                foreach (string token in searchTerm.Split(wildcard))
                {
                    if (!string.IsNullOrEmpty(token))
                    {
                        pattern += "(" + Regex.Escape(token) + ")";
                    }
                    // Example with '*': "ab*cd" gives "^(ab).*(cd).*". This check stops "a**b"
                    // from getting ".*.*".
                    if (!(pattern.EndsWith(@".*")))
                    {
                        pattern += @".*";
                    }
                }
            }

            return pattern;
        }
    }
}
