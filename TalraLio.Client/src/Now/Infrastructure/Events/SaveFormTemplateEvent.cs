using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published to save the current form's answers as a form template.
    /// </summary>
    public class SaveFormTemplateEvent : PubSubEvent<SaveFormTemplateEventArgs>
    {
    }
}
