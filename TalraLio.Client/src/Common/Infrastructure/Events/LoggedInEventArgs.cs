/*
 * Empty payload of LoggedInEvent; publishing it alone signals the sign-in.
 */
namespace TalraLio.Client.Common.Infrastructure.Events
{
    public class LoggedInEventArgs
    {
    }
}
