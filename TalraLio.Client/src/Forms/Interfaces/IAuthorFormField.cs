using System;
using System.Windows;
using System.Windows.Input;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;
using TalraLio.NetCommon;

namespace TalraLio.Client.Forms.Interfaces
{
    /// <summary>
    /// The author field, with its user search.
    /// </summary>
    public interface IAuthorFormField : IFormField
    {
        /// <summary>
        /// The chosen author; Guid.Empty while none is.
        /// </summary>
        Guid Id { get; set; }

        /// <summary>
        /// The kind of task the author is searched for.
        /// </summary>
        TaskType TaskType { get; set; }

        bool SearchBoxActive { get; set; }

        Visibility SearchVisibility { get; set; }

        ICommand LaunchSearchCommand { get; }

        /// <summary>
        /// Called with the option the search picked (null: none).
        /// </summary>
        EventHandler<FormFieldOption> SearchUpdated { get; set; }

        /// <summary>
        /// Called when the fields that depend on the author must be cleared.
        /// </summary>
        EventHandler ResetOtherFields { get; set; }

        void SearchItemSelected(UserSearchFieldOption option);
    }
}
