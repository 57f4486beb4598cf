using System.Collections.ObjectModel;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// A section of a form: its fields in order.
    /// </summary>
    public interface ISectionViewModel
    {
        ObservableCollection<IFormField> FormFields { get; }

        bool EmphasizedSection { get; set; }
    }
}
