using System;

namespace TalraLio.Client.Common.UI.DatePicker.Interfaces
{
    /// <summary>
    /// A date and time picker.
    /// </summary>
    public interface IDatePicker
    {
        DateTime SelectedDateTime { get; set; }

        /// <summary>
        /// True while the user has to pick the date.
        /// </summary>
        bool UserNeedsToSetDate { get; set; }
    }
}
