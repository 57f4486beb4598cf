// Stands in for Prism 5's Microsoft.Practices.Prism.Interactivity.InteractionRequest.IInteractionRequest.
using System;

namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// Asks the view to show a message (a trigger in the view listens to Raised).
    /// </summary>
    public interface IInteractionRequest
    {
        event EventHandler<InteractionRequestedEventArgs> Raised;
    }
}
