/*
 * Code-behind for the Create toolbar view; the injected view model is set as the data context for
 * its XAML bindings.
 */
using TalraLio.Client.Module.Create.ViewModel;
using Microsoft.Practices.Prism.Regions;
using System.Windows.Controls;

namespace TalraLio.Client.Module.Create.View
{
    [ViewSortHint("145")]
    public partial class ToolbarCreateView : UserControl, IToolbarCreateView
    {
        public ToolbarCreateView(IToolbarCreateViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
