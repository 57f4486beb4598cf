/*
 * Shows the settings navigation entry for managing form templates, binding the injected view model
 * before the XAML content is built.
 */
using System.Windows;
using System.Windows.Controls;
using TalraLio.Module.TaskCreation.Interfaces;
using Microsoft.Practices.Prism.Regions;

namespace TalraLio.Module.TaskCreation.View
{
    /// <summary>
    /// Interaction logic for ManageFormTemplatesSettingsNavigationView.xaml
    /// </summary>
    [ViewSortHint("500")]
    public partial class ManageFormTemplatesSettingsNavigationView : UserControl, IManageFormTemplatesSettingsNavigationView
    {
        public ManageFormTemplatesSettingsNavigationView(IManageFormTemplatesSettingsNavigationViewModel viewModel)
        {
            // The data context is set before InitializeComponent so bindings resolve against the
            // view model when the elements are created.
            DataContext = viewModel;
            InitializeComponent();
        }

    }
}
