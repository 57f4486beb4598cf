// Stands in for Prism 5's Microsoft.Practices.Prism.Interactivity.InteractionRequest.INotification.
namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    /// <summary>
    /// A message raised to the user.
    /// </summary>
    public interface INotification
    {
        string Title { get; set; }

        object Content { get; set; }
    }
}
