// Stand-in for the client application's DatePickerViewModel: the view model of the date picker; no
// caller in this code uses it.
using TalraLio.Client.Common.UI.DatePicker.Interfaces;

namespace TalraLio.Client.Common.UI.DatePicker.ViewModel
{
    public class DatePickerViewModel : IDatePickerViewModel
    {
    }
}
