using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;

namespace TalraLio.Client.Common.Infrastructure.Commands
{
    public static class CommandExtensions
    {
        /// <summary>
        /// Makes the controls bound to a command ask again whether it can run; a command that is
        /// not a DelegateCommand is left alone.
        /// </summary>
        public static void RaiseCanExecuteChanged(this ICommand command)
        {
            (command as DelegateCommand)?.RaiseCanExecuteChanged();
        }
    }
}
