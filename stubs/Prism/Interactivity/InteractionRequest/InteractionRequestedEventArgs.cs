// Stands in for Prism 5's Microsoft.Practices.Prism.Interactivity.InteractionRequest.InteractionRequestedEventArgs.
using System;

namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// The message to show, and the callback to call once the user has answered or closed it.
    /// </summary>
    public class InteractionRequestedEventArgs : EventArgs
    {
        public InteractionRequestedEventArgs(INotification context, Action callback)
        {
            Context = context;
            Callback = callback;
        }

        public INotification Context { get; }

        public Action Callback { get; }
    }
}
