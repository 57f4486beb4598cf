/*
 * Contract for a create toolbar: a launch command, an integration toggle, read-only interaction
 * state and drop-down items.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace TalraLio.Client.Module.Create.ViewModel
{
    public interface IToolbarCreateViewModel
    {
        bool IntegrationEnabled { get; set; }
        bool AllowInteraction { get; }

        ICommand LaunchTalraLioCreateCommand { get; }

        /// <summary>
        /// Typed as object, so entries of any kind can be added.
        /// </summary>
        ObservableCollection<object> DocumentDropDownItems { get; }

        event PropertyChangedEventHandler PropertyChanged;

    }
}
