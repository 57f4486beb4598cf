using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Forms.Events
{
    /// <summary>
    /// Published when a form template was applied to the current form.
    /// </summary>
    public class FormTemplateApplied : PubSubEvent<FormTemplateRef>
    {
    }
}
