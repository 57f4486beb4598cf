using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.Common.Infrastructure.FormFieldOptions;

namespace TalraLio.Client.Forms.Events
{
    /// <summary>
    /// Published when the user chooses another work type for a task.
    /// </summary>
    public class WorkTypeChangedEvent : PubSubEvent<WorkTypeFormFieldOption>
    {
    }
}
