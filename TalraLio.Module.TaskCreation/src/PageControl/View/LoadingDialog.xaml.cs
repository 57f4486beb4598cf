using System.Windows.Controls;

namespace TalraLio.Module.TaskCreation.PageControl.View
{
    /// <summary>
    /// Interaction logic for LoadingDialog.xaml
    /// </summary>
    public partial class LoadingDialog : UserControl
    {
        /// <summary>
        /// Shown while a form loads; it holds no logic.
        /// </summary>
        public LoadingDialog()
        {
            InitializeComponent();
        }
    }
}
