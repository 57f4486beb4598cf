/*
 * Backs a form section for binding; SetProperty raises a change notice for the emphasis flag or
 * the name only when the new value differs from the stored one.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Mvvm;
using TalraLio.Client.Forms.Interfaces;

namespace TalraLio.Client.Forms.ViewModels
{
    /// <summary>
    /// A section of a form, with its name and fields.
    /// </summary>
    public class SectionViewModel : BindableBase, ISectionViewModel
    {
        private bool _emphasizedSection;
        private string _name;

        /// <summary>
        /// Created once and never replaced, so bindings keep following additions and removals on
        /// this same collection.
        /// </summary>
        public ObservableCollection<IFormField> FormFields { get; } = new ObservableCollection<IFormField>();

        public bool EmphasizedSection
        {
            get { return _emphasizedSection; }
            set { SetProperty(ref _emphasizedSection, value); }
        }

        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }
    }
}
