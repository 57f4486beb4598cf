using System;
using System.Globalization;
using System.Windows.Data;

namespace TalraLio.Module.TaskCreation.Business.Converters
{
    /// <summary>
    /// Converter used to shorten string to a specified value
    /// </summary>
    public class StringToShortenedStringConverter : IValueConverter
    {
        /// <summary>
        /// Default string length
        /// </summary>
        private const int DefaultStringLength = 22;

        /// <summary>
        /// Trailing '...' at the end of the string when shortened
        /// </summary> 
        private const string TrailingString = "...";

        /// <summary>
        /// Shortens the string if longer than the specified string length defaul
        /// </summary>
        /// <param name="value">the string value</param>
        /// <param name="targetType">the type of the binding target property </param>
        /// <param name="parameter">the converter parameter to use expressed as a string e.g. <![CDATA["15"]]></param>
        /// <param name="culture">culture info </param>
        /// <returns>The shortened string</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-string input, including null, yields an empty string rather than null.
            string shortText = value as string;

            if (shortText != null)
            {
                int stringLength = DefaultStringLength;

                // Parse the converter parameter for the string length
                try
                {
                    // A parameter that is null or not a number leaves the default of 22. A
                    // non-string parameter throws on the cast, which the empty catch swallows.
                    int tmp;

                    if (int.TryParse((string)parameter, out tmp))
                    {
                        stringLength = tmp;
                    }
                }
                catch
                {
                }

                // Lengths below the length of the ellipsis cannot fit it, so the text is returned
                // whole. Negative parameters also fall here.
                if (shortText.Length > stringLength && stringLength >= TrailingString.Length)
                {
                    // The result is exactly stringLength characters long; for example, with 22,
                    // the first 19 characters are kept and "..." is added.
                    return shortText.Substring(0, stringLength - TrailingString.Length) + TrailingString;
                }

                return shortText;
            }

            return string.Empty;
        }

        /// <summary>
        /// Method is not supported for conversion back.
        /// </summary>
        /// <param name="value">The value that is produced by the binding target.</param>
        /// <param name="targetType">The type to convert to.</param>
        /// <param name="parameter">The converter parameter to use.</param>
        /// <param name="culture">The culture to use in the converter.</param>
        /// <returns>Always throws, conversion is one way.</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }
    }
}
