using System.Collections.ObjectModel;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// A form as the form controller made it.
    /// </summary>
    public interface IFormViewModel
    {
        /// <summary>
        /// True when the form was made with a form component version this client cannot show.
        /// </summary>
        bool IsVersionInCompatibleError { get; }

        bool IsError { get; }

        string ErrorMessage { get; }

        ObservableCollection<ISectionViewModel> SectionViewModels { get; }
    }
}
