using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace TalraLio.Client.Common.Infrastructure.Helpers
{
    /// <summary>
    /// Finds elements below an element in the visual tree.
    /// </summary>
    public static class VisualTreeChildFinder
    {
        /// <summary>
        /// The elements of type T below the parent, depth first.
        /// </summary>
        public static IEnumerable<T> FindVisualChilds<T>(this DependencyObject parent) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T found)
                {
                    yield return found;
                }

                foreach (var below in FindVisualChilds<T>(child))
                {
                    yield return below;
                }
            }
        }

        public static T FindVisualChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            return parent.FindVisualChilds<T>().FirstOrDefault();
        }

        /// <summary>
        /// The first element of type T below the parent with the name; any name when it is empty.
        /// </summary>
        public static T FindVisualChild<T>(this DependencyObject parent, string name) where T : FrameworkElement
        {
            return parent.FindVisualChilds<T>().FirstOrDefault(child => string.IsNullOrEmpty(name) || child.Name == name);
        }

        public static T FindChildControlByName<T>(this DependencyObject parent, string name) where T : FrameworkElement
        {
            return parent.FindVisualChild<T>(name);
        }
    }
}
