using System;


namespace TalraLio.Core
{
    /// <summary>
    /// Provides some extension methods on the Guid class
    /// </summary>
    public static class GuidExtension
    {
        /// <summary>
        /// Tries to parse the given string and convert it to a Guid value.
        /// </summary>
        /// <param name="guidString">The text to be converted</param>
        /// <param name="guidValue">The Guid representation of the guidString if conversion successful; otherwise, Guid.Empty.</param>
        /// <returns>Returns true if conversion was successful; otherwise, false</returns>
        public static bool TryParse(string guidString, out Guid guidValue)
        {
            // Stays false unless the Guid constructor returns, so any exception leaves the result
            // false.
            bool conversionSuccessful = false;
            Guid result = Guid.Empty;

            // The Guid constructor throws on null or malformed text; the empty catch turns every
            // such failure into a false return with Guid.Empty.
            try
            {
                result = new Guid(guidString);
                conversionSuccessful = true;
            }
            catch
            {
            }
            guidValue = result;

            return conversionSuccessful;
        }
    }
}
