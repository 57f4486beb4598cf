using System;
using System.Collections.Generic;

namespace TalraLio.Client.Forms.Interfaces
{
    public interface IMultipleChoiceFormField<T> : IMultipleChoiceFormField
    {
        T SelectedItem { get; set; }

        IEnumerable<T> Items { get; }

        /// <summary>
        /// Called with the option the user chose.
        /// </summary>
        Action<T> SelectedItemUpdated { get; set; }

        /// <summary>
        /// Called when the options are reloaded.
        /// </summary>
        Action<IMultipleChoiceFormField<T>> FieldOptionsUpdated { get; set; }
    }
}
