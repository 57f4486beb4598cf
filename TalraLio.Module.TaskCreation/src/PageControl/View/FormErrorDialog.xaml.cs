/*
 * User control that shows error text through a bindable dependency property, so XAML can set or
 * bind it.
 */
using System.Windows;
using System.Windows.Controls;

namespace TalraLio.Module.TaskCreation.PageControl.View
{
    /// <summary>
    /// Interaction logic for FormErrorDialog.xaml
    /// </summary>
    public partial class FormErrorDialog : UserControl
    {
        /// <summary>
        /// The property has no default metadata, so the text stays null until it is set.
        /// </summary>
        public static readonly DependencyProperty ErrorTextProperty = DependencyProperty.Register(@"ErrorText", typeof(string), typeof(FormErrorDialog));

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        public FormErrorDialog()
        {
            InitializeComponent();
        }
    }
}
