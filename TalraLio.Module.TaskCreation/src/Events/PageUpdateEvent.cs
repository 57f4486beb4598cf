/*
 * Prism pub/sub event whose payload is an untyped object.
 */
using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Module.TaskCreation.Events
{
    public class PageUpdateEvent : PubSubEvent<object>
    {
    }
}
