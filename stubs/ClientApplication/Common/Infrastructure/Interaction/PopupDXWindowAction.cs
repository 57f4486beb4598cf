// Stand-in for the client's PopupDXWindowAction
// (TalraLio.Client.Common.Infrastructure.Interaction),
// the trigger action that shows an interaction request's message in a popup window. Showing may
// cancel it; the window itself is a bare WPF window.
using System.ComponentModel;
using System.Windows;
using System.Windows.Interactivity;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace TalraLio.Client.Common.Infrastructure.Interaction
{
    public class PopupDXWindowAction : TriggerAction<FrameworkElement>
    {
        public event CancelEventHandler Showing;

        protected override void Invoke(object parameter)
        {
            var args = parameter as InteractionRequestedEventArgs;
            var showing = new CancelEventArgs();
            Showing?.Invoke(this, showing);
            if (args == null || showing.Cancel)
            {
                return;
            }

            new Window { Title = args.Context.Title, Content = args.Context.Content, Owner = Window.GetWindow(AssociatedObject) }.ShowDialog();
            args.Callback?.Invoke();
        }
    }
}
