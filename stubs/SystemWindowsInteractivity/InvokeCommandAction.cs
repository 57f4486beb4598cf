// Stand-in for System.Windows.Interactivity.InvokeCommandAction of the Blend SDK: runs a command when
// its trigger fires.
using System.Windows.Input;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// Runs Command with a null parameter, unlike the Blend SDK's, which passes CommandParameter.
    /// </summary>
    public sealed class InvokeCommandAction : TriggerAction<DependencyObject>
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(InvokeCommandAction));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            var command = Command;
            if (command != null && command.CanExecute(null))
            {
                command.Execute(null);
            }
        }
    }
}
