using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    /// <summary>
    /// A message that asks the user to type a value.
    /// </summary>
    public interface IUserInputNotification : INotification
    {
    }
}
