/*
 * Contract for a recorder top bar: a new-document command with its enabled flag, status flags and
 * change notification.
 */
using System.ComponentModel;
using System.Windows.Input;
using TalraLio.Client.Models;

namespace TalraLio.Client.Module.Create.ViewModel
{
    public interface IRecorderTopBarViewModel
    {
        ICommand NewDocumentCommand { get; }
        bool NewDocumentIsEnabled { get; set; }
        bool IsActivatable { get; }
        bool IsProofing { get; }
        bool IntegrationEnabled { get; set; }
        /// <summary>
        /// Write-only; callers assign the task but cannot read it back.
        /// </summary>
        ITaskViewModel CurrentTask { set; }
        void Invalidate();
        event PropertyChangedEventHandler PropertyChanged;
    }
}
