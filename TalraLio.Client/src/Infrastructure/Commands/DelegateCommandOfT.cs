/*
 * Runs a typed action for a command parameter, casting the object WPF passes to T; listeners learn
 * of a changed CanExecute only through RaiseCanExecuteChanged, because nothing here hooks the
 * command manager.
 */
using System;
using System.Windows.Input;

namespace TalraLio.Client.Infrastructure.Commands
{
    /// <summary>
    /// A command with a parameter of type T.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute ?? throw new ArgumentNullException(nameof(canExecute));
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A parameter of another type throws InvalidCastException, and a null parameter throws
            // when T is a non-nullable value type.
            return _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
