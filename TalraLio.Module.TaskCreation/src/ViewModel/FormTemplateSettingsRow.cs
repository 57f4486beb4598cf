/*
 * Wraps one form template reference as a list row with fixed display text and a reversible
 * deletion mark that notifies bindings whenever it changes.
 */
using System;
using TalraLio.Client.API.Model;
using Microsoft.Practices.Prism.Mvvm;

namespace TalraLio.Module.TaskCreation.ViewModel
{
    public class FormTemplateSettingsRow : BindableBase
    {
        private bool _isDeleted;

        public FormTemplateSettingsRow(FormTemplateRef formTemplate)
        {
            if (formTemplate == null)
            {
                throw new ArgumentNullException(nameof(formTemplate));
            }

            FormTemplate = formTemplate;
            DisplayText = formTemplate.FormTemplateName;
        }

        public string DisplayText { get; private set; }
        public bool IsDeleted
        {
            get => _isDeleted;
            private set
            {
                _isDeleted = value;
                OnPropertyChanged(() => IsDeleted);
            }
        }

        public FormTemplateRef FormTemplate { get; }

        /// <summary>
        /// This is the only way to change the mark, and each call flips it, so two calls restore
        /// the original state.
        /// </summary>
        public void ToggleDeletion()
        {
            IsDeleted = !IsDeleted;
        }
    }
}
