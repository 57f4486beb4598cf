/*
 * Code-behind for a user control that only loads its XAML content.
 */
using System.Windows.Controls;

namespace TalraLio.Module.TaskCreation.Pages.View
{
    public partial class OpenTaskPageView : UserControl
    {
        public OpenTaskPageView()
        {
            InitializeComponent();
        }
    }
}
