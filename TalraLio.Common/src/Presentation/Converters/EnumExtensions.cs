using System;
using System.ComponentModel;

namespace TalraLio.Common.Presentation.Converters
{
    /// <summary>
    /// Reads the text an enum member carries in its [Description] attribute.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Returns the member's description, or the member's name when it has none.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            if (field != null)
            {
                var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0)
                {
                    return attributes[0].Description;
                }
            }
            return value.ToString();
        }
    }
}
