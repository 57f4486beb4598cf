// Stand-in for the client application's PasswordWindow: the window that asks for a password, bare.
using System.Windows;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Views
{
    public class PasswordWindow : Window
    {
    }
}
