// Stand-in for the client application's IDatePickerViewModel: the view model of the date picker; no
// caller in this code uses it.
namespace TalraLio.Client.Common.UI.DatePicker.Interfaces
{
    public interface IDatePickerViewModel
    {
    }
}
