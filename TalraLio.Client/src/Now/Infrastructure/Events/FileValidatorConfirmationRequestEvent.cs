using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;

namespace TalraLio.Now.Infrastructure.Events
{
    /// <summary>
    /// Published by the attachment checks to ask the user a question.
    /// </summary>
    public class FileValidatorConfirmationRequestEvent : PubSubEvent<DetailedConfirmation>
    {
    }
}
