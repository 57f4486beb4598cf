/*
 * Hosts the form template grid and binds it to the injected view model. It installs a localizer
 * that gives the grid's search box a module-specific placeholder. When the view model raises its
 * search-updated event, the view clears the search box inside the grid.
 */
using System.Windows;
using System.Windows.Controls;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Module.TaskCreation.Interfaces;
using DevExpress.Utils.Localization;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using TalraLio.Module.TaskCreation.Properties;

namespace TalraLio.Module.TaskCreation.View
{
    /// <summary>
    /// Interaction logic for ManageFormTemplatesSettingsView.xaml
    /// </summary>
    public partial class ManageFormTemplatesSettingsView : UserControl, IManageFormTemplatesSettingsView
    {
        public ManageFormTemplatesSettingsView(IManageFormTemplatesSettingsViewModel vm)
        {
            DataContext = vm;
            InitializeComponent();
            // EditorLocalizer.Active is static, so each new view replaces the localizer for every
            // DevExpress editor in the process.
            DevExpress.Xpf.Editors.EditorLocalizer.Active = new GridEditorLocalizer();
            vm.OnSearchUpdated += (sender, args) => 
            {
                TextBox searchBox = VisualTreeChildFinder.FindChildControlByName<TextBox>(FormTemplateGridControl, string.Empty);
                // If the visual tree search finds no TextBox, the event is ignored.
                if (searchBox != null)
                {
                    searchBox.Text = string.Empty;
                }
            };
        }
    }

    public class GridEditorLocalizer : EditorLocalizer
    {
        protected override void PopulateStringTable()
        {
            base.PopulateStringTable();
            // Only the search control's placeholder is overridden; all other strings keep the
            // defaults loaded by the base call.
            AddString(EditorStringId.StepEditorSearchControlNullText, Resources.ManageFormTemplateFilterText);
        }
    }
}
