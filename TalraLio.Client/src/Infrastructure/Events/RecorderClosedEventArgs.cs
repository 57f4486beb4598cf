/*
 * Carries no data; publishing the event alone signals the closing.
 */
namespace TalraLio.Client.Infrastructure.Events
{
    public class RecorderClosedEventArgs
    {
    }
}
