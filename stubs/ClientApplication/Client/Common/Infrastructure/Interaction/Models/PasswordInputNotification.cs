// Stand-in for the client application's PasswordInputNotification: a message asking for a password;
// no caller in this code uses it.
namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    public class PasswordInputNotification : IPasswordInputNotification
    {
    }
}
