/*
 * Chooses WPF data templates for the document drop-down, giving button items and label items their
 * own templates by interface type.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using TalraLio.Client.Module.Create.Model;

namespace TalraLio.Client.Module.Create.Presentation
{
    [ExcludeFromCodeCoverage]
    public class DocumentComboBoxItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate IDropDownButtonItemTemplate { get; set; }
        public DataTemplate IDropDownLabelItemTemplate { get; set; }
        public DataTemplate EmptyItemTemlate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // This check runs first, so any item shown in a container whose templated parent is
            // the ComboBox itself gets the empty template. Only items in other containers reach
            // the type checks below.
            if (ParentIsComboBox(container))
            {
                return EmptyItemTemlate;
            }

            if (item is IDropDownButtonItem)
            {
                return IDropDownButtonItemTemplate;
            }

            if (item is IDropDownLabelItem)
            {
                return IDropDownLabelItemTemplate;
            }

            // Any other item type goes to the base selector.
            return base.SelectTemplate(item, container);
        }

        private bool ParentIsComboBox(DependencyObject container)
        {
            return container is FrameworkElement 
                && ((FrameworkElement)container).TemplatedParent is ComboBox;
        }

    }
}
