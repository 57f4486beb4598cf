// Stands in for Prism 5's Microsoft.Practices.Prism.Interactivity.InteractionRequest.IConfirmation.
namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// A message the user answers; Confirmed holds the answer.
    /// </summary>
    public interface IConfirmation : INotification
    {
        bool Confirmed { get; set; }
    }
}
