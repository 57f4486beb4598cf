// Stands in for Prism 5's Microsoft.Practices.Prism.Commands.CompositeCommand.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// A command that runs every command registered with it. When it watches activity, only the
    /// registered commands that are active take part.
    /// </summary>
    public class CompositeCommand : ICommand
    {
        private readonly List<ICommand> _commands = new List<ICommand>();
        private readonly bool _monitorCommandActivity;

        public CompositeCommand(bool monitorCommandActivity = false)
        {
            _monitorCommandActivity = monitorCommandActivity;
        }

        public event EventHandler CanExecuteChanged;

        public void RegisterCommand(ICommand command)
        {
            _commands.Add(command ?? throw new ArgumentNullException(nameof(command)));
            command.CanExecuteChanged += (sender, args) => CanExecuteChanged?.Invoke(this, args);
        }

        /// <summary>
        /// True when at least one command takes part and each of them can run.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            var commands = Participants();
            return commands.Count > 0 && commands.All(command => command.CanExecute(parameter));
        }

        public void Execute(object parameter)
        {
            foreach (var command in Participants())
            {
                command.Execute(parameter);
            }
        }

        private List<ICommand> Participants()
        {
            return _commands.Where(command => !_monitorCommandActivity || (command as IActiveAware)?.IsActive != false).ToList();
        }
    }
}
