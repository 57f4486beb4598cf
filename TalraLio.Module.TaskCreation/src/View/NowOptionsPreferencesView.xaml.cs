/*
 * Shows the Now options preferences page, binding the injected view model as its data context.
 */
using System.Windows;
using System.Windows.Controls;
using TalraLio.Module.TaskCreation.Interfaces;

namespace TalraLio.Module.TaskCreation.View
{
    /// <summary>
    /// Interaction logic for NowOptionsPreferencesView.xaml
    /// </summary>
    public partial class NowOptionsPreferencesView : UserControl
    {
        public NowOptionsPreferencesView(INowOptionsPreferencesViewModel viewModel)
        {
            // The data context is assigned first so the XAML bindings see the view model as soon
            // as they are created.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
