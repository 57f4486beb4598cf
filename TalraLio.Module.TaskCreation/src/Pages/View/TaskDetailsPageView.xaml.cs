/*
 * Code-behind that loads the task details page layout from XAML.
 */
using System.Windows.Controls;

namespace TalraLio.Module.TaskCreation.Pages.View
{
    public partial class TaskDetailsPageView : UserControl
    {
        public TaskDetailsPageView()
        {
            InitializeComponent();
        }
    }
}
