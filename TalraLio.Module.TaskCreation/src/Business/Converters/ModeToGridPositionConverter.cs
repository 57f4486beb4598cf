/*
 * Picks the grid column for a task window button from its ButtonFunctions value and the current
 * INowMode. It returns column 3 for the right-hand side and column 0 for the left, and only
 * converts one way.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TalraLio.Module.TaskCreation.Context.Modes;

namespace TalraLio.Module.TaskCreation.Business.Converters
{
    public class ModeToGridPositionConverter : IValueConverter
    {
        private const int RightPosition = 3;
        private const int LeftPosition = 0;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is INowMode mode)
            {
                // Passing a ButtonFunction object as the converters parameter 
                // will choose a position for the button based on its current mode
                if (parameter is ButtonFunctions param)
                {
                    switch (param)
                    {
                        case ButtonFunctions.NextAndSend:
                        case ButtonFunctions.SelectState:
                            return RightPosition;
                        case ButtonFunctions.BackAndDiscard:
                            return LeftPosition;
                        case ButtonFunctions.SaveAndClose:
                            // Only this button depends on the mode. For example, SaveAndClose with
                            // RequiresTriage true gives 3, and with RequiresTriage false gives 0.
                            return mode.RequiresTriage ? RightPosition : LeftPosition;
                    }
                }
            }

            // A value that is not an INowMode, a parameter that is not a ButtonFunctions, or a
            // ButtonFunctions value with no case above all fall back to the left column.
            return LeftPosition;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
