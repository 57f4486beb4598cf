/*
 * View for the page control. Its data context is the injected view model, and it is assigned
 * before InitializeComponent so bindings resolve against it as the XAML loads.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;

namespace TalraLio.Module.TaskCreation.PageControl.View
{
    /// <summary>
    /// Interaction logic for PageControlView.xaml
    /// </summary>
    public partial class PageControlView : UserControl, IPageControlView
    {
        public PageControlView(IPageControlViewModel viewModel)
        {
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
