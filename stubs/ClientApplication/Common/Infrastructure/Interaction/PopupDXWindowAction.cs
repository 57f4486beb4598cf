// Stand-in for the client's PopupDXWindowAction
// (TalraLio.Client.Common.Infrastructure.Interaction),
// the trigger action that shows an interaction request's message in a popup window. Showing may
// cancel it. The window is a plain WPF window with the message's caption and content and the
// answers its kind needs: OK for a notification; Yes and No for a confirmation, Yes setting
// Confirmed (and Cancel where ShowCancel is set); for a user input notification a text box whose
// OK hands the text to the notification's validation callback, closing when it returns true.
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Client.Common.Infrastructure.Interaction
{
    public class PopupDXWindowAction : TriggerAction<FrameworkElement>
    {
        public event CancelEventHandler Showing;

        /// <summary>
        /// Offers Cancel besides Yes and No. A question cancelled (Cancel, or the window closed) is
        /// left unanswered: its callback is not called.
        /// </summary>
        public bool ShowCancel { get; set; }

        protected override void Invoke(object parameter)
        {
            var args = parameter as InteractionRequestedEventArgs;
            var showing = new CancelEventArgs();
            Showing?.Invoke(this, showing);
            if (args == null || showing.Cancel)
            {
                return;
            }

            var context = args.Context;
            var answered = false;
            var message = new StackPanel { Margin = new Thickness(10) };
            var buttons = new StackPanel { Orientation = Orientation.Horizontal };
            var window = new Window
            {
                Title = context.Title, Content = message, Owner = Window.GetWindow(AssociatedObject),
                SizeToContent = SizeToContent.WidthAndHeight, MaxWidth = 500
            };
            message.Children.Add(new TextBlock
            {
                Text = (context as DetailedNotification)?.Caption ?? (context as DetailedConfirmation)?.Caption ??
                       (context as UserInputNotification)?.Caption,
                FontWeight = FontWeights.Bold
            });
            message.Children.Add(new TextBlock { Text = context.Content?.ToString(), TextWrapping = TextWrapping.Wrap });

            void AddButton(string label, Action click)
            {
                var button = new Button { Content = label, MinWidth = 75, Margin = new Thickness(5) };
                button.Click += (sender, e) => click();
                buttons.Children.Add(button);
            }

            if (context is UserInputNotification input)
            {
                var box = new TextBox { Text = input.InputValue };
                message.Children.Add(new TextBlock { Text = input.InputLabel });
                message.Children.Add(box);
                AddButton("OK", () =>
                {
                    input.InputValue = box.Text;
                    if (input.ValidationCallback(box.Text))
                    {
                        window.Close();
                    }
                });
            }
            else if (context is IConfirmation confirmation)
            {
                AddButton("Yes", () => { confirmation.Confirmed = answered = true; window.Close(); });
                AddButton("No", () => { confirmation.Confirmed = false; answered = true; window.Close(); });
                if (ShowCancel)
                {
                    AddButton("Cancel", window.Close);
                }
            }
            else
            {
                AddButton("OK", window.Close);
            }

            message.Children.Add(buttons);
            window.ShowDialog();
            if (answered || !ShowCancel)
            {
                args.Callback?.Invoke();
            }
        }
    }
}
