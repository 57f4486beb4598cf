// Stand-in for the client application's DatePicker: the date and time picker control, bare; it
// keeps the date picked.
using System;
using System.Windows.Controls;
using TalraLio.Client.Common.UI.DatePicker.Interfaces;

namespace TalraLio.Client.Common.UI.DatePicker
{
    public class DatePicker : Control, IDatePicker
    {
        public DateTime SelectedDateTime { get; set; }

        public bool UserNeedsToSetDate { get; set; }
    }
}
