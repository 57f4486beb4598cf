// Stand-in for the client application's FormViewModel: a form made by the form controller.
using System.Collections.ObjectModel;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Client.Forms
{
    public class FormViewModel : IFormViewModel
    {
        public FormViewModel(ObservableCollection<ISectionViewModel> sectionViewModels, string errorMessage)
        {
            SectionViewModels = sectionViewModels;
            ErrorMessage = errorMessage;
        }

        public bool IsVersionInCompatibleError => false;

        public bool IsError => !string.IsNullOrEmpty(ErrorMessage);

        public string ErrorMessage { get; }

        public ObservableCollection<ISectionViewModel> SectionViewModels { get; }
    }
}
