/*
 * Hosts the now-toolbar user control and binds it to the view model it is given at construction.
 */
using System.Windows;
using System.Windows.Controls;
using TalraLio.Module.TaskCreation.Interfaces;
using Microsoft.Practices.Prism.Regions;

// ReSharper disable once CheckNamespace
namespace TalraLio.Module.TaskCreation.View
{
    [ViewSortHint("125")]
    public partial class NowToolbarView : UserControl, INowToolbarView
    {
        public NowToolbarView(INowToolbarViewModel viewModel)
        {
            // Set before InitializeComponent so the markup's bindings resolve against the view
            // model as they are created.
            DataContext = viewModel;
            InitializeComponent();
        }
    }
}
