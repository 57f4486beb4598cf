/*
 * Empty payload for SaveFormTemplateEvent; the event itself is the whole message.
 */
namespace TalraLio.Now.Infrastructure.Events
{
    public class SaveFormTemplateEventArgs
    {
    }
}
