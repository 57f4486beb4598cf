using TalraLio.Module.TaskCreation.Context.Modes;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace TalraLio.Module.TaskCreation.Business.Converters
{
    /// <summary>
    /// Shows or hides a task window button from the current mode, the page index and, optionally,
    /// whether the last state is unchanged. The button is chosen by the converter parameter.
    /// </summary>
    public class ModeToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Collapsed is the fallback for missing or unrecognised input, so a button stays
            // hidden unless a rule below shows it.
            Visibility visibility = Visibility.Collapsed;

            // The binding must supply at least two values (mode, then page index); a third is
            // optional.
            var nowMode = values[0] as INowMode;
            var page = values[1] as int?;
            var function = parameter as ButtonFunctions?;
            var hideNextForLastStateIfUnchanged = false;

            // The third value is used only when it is a bool; anything else leaves the flag false.
            if (values.Length == 3 && values[2] is bool)
            {
                hideNextForLastStateIfUnchanged = (bool)values[2];
            }


            // A wrong-typed mode or page, or a parameter that is not a ButtonFunctions value,
            // hides the button.
            if (nowMode == null || !page.HasValue || !function.HasValue)
            {
                return visibility;
            }
            
            if (function.HasValue)
            {
                switch (function.Value)
                {
                    case ButtonFunctions.NextAndSend:
                        // Is visible is a new draft or open triage page and it has triage          
                        if ((nowMode.Draft) || (nowMode.RequiresTriage && page.Value == 0))
                        {
                            visibility = Visibility.Visible;
                        }

                        break;            
                    case ButtonFunctions.BackAndDiscard:
                        // Back and discard is shown whenever the detail page is in use, on any
                        // page.
                        if (nowMode.RequiresDetail)
                        {
                            visibility = Visibility.Visible;
                        }

                        break;
                    case ButtonFunctions.SaveAndClose:
                        // Is visible if detail is not used, or triage is on the detail page with the state of the draft unchanged
                        if (!nowMode.RequiresDetail || (nowMode.RequiresTriage && ((page.Value == 1) && hideNextForLastStateIfUnchanged)))
                        {
                            visibility = Visibility.Visible;
                        }

                        break;

                    case ButtonFunctions.SelectState:                  
                        // Is visible if we are not drafting any task and either there is no triage or we are past the triage page with a changed state
                        if (!nowMode.Draft)
                        {
                            // With triage, page 0 hides the button, and so does any page while the
                            // state is unchanged; for example page 1 with the flag false shows it.
                            if (!nowMode.RequiresTriage || !(page.Value == 0 || hideNextForLastStateIfUnchanged))
                            {
                                visibility = Visibility.Visible;
                            }
                        }

                        break;
                    default: 
                        break;
                }
            }

            return visibility;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
