using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    /// <summary>
    /// Published when a panel selects a task comment (or clears the selection).
    /// </summary>
    public class SelectedCommentChangedEvent : PubSubEvent<SelectedCommentChangedEventArgs>
    {
    }
}
