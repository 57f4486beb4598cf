using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace TalraLio.Client.Common.Infrastructure.Commands
{
    /// <summary>
    /// The settings window's commands, which its pages join.
    /// </summary>
    public static class GlobalSettingsCommands
    {
        /// <summary>
        /// Runs the save command of each page that registered one and is active.
        /// </summary>
        public static readonly ICommand SaveCommand = new CompositeCommand(true);

        /// <summary>
        /// Tells the registered pages that the settings window closed.
        /// </summary>
        public static readonly CompositeCommand CloseCommand = new CompositeCommand();
    }
}
