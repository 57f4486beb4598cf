/*
 * Code-behind for the form page view that, while any search or part-of-speech field is showing
 * live search results, marks Tab, Up, Down and Return as handled in the preview phase so those
 * keys do not carry out their usual navigation.
 */
namespace TalraLio.Module.TaskCreation.Pages.View
{
    using System.Linq;
    using System.Windows.Controls;
    using ViewModel;
    using System.Windows.Input;
    using System;
    public partial class FormPageView : UserControl
    {
        public FormPageView()
        {
            InitializeComponent();
        }

        private void FormPageView_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (DataContext is IFormPageViewModel)
            {
                var vm = (IFormPageViewModel) DataContext;
                if (vm != null)
                {
                    // Only fields that are SearchableFieldViewModel instances with IsSearching set
                    // count; the key test itself does not depend on the field.
                    if (vm.SectionViewModels.SelectMany(sections => sections.FormFields, (sections, fields) => new {sections, fields})
                        .Where(n => n.fields.Type == NetCommon.Forms.ControlType.Search || n.fields.Type == NetCommon.Forms.ControlType.PartOfSpeech)
                        .Select(s => s.fields)
                        .OfType<Client.Forms.ViewModels.SearchableFieldViewModel>()
                        .Where(search => search.SearchViewModel.IsSearching)
                        .Any(search => e.Key == Key.Tab || e.Key == Key.Down || e.Key ==Key.Return || e.Key == Key.Up))
                    {
                        e.Handled = true;
                    }
                }
            }
        }
    }
}
