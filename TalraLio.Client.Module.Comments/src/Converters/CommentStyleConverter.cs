/*
 * Picks one of two styles for a comment editor from the current task. The values must hold the
 * task, the style used for DLP tasks and a text box style, in that order.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using TalraLio.Client.Models;

namespace TalraLio.Client.Module.Comments.Converters
{
    public class CommentStyleConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter,
            CultureInfo culture)
        {
            var task = values[0] as ITaskViewModel;
            var style = values[1] as Style;
            var textBoxStyle = values[2] as Style;

            if (task == null)
            {
                // With no task, or with a first value that is not a task, the first style is used.
                return style;
            }

            return task.TaskType.Equals(DictationFileType.DLP) ? style : textBoxStyle;
        }

        public object[] ConvertBack(object value, Type[] targetTypes,
            object parameter, CultureInfo culture)
        {
            // Works one way only; converting back always throws.
            throw new NotSupportedException();
        }
    }
}
