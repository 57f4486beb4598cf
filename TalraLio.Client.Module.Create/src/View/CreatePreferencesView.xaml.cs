/*
 * Code-behind for the Create preferences panel; the injected transient view model becomes the data
 * context for the XAML bindings.
 */
using TalraLio.Client.Module.Create.ViewModel;
using Microsoft.Practices.Prism.Regions;
using System.Windows.Controls;

namespace TalraLio.Client.Module.Create.View
{
    [ViewSortHint("400")]
    public partial class CreatePreferencesView : UserControl, ICreatePreferencesView
    {
        public CreatePreferencesView(ICreatePreferencesViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
