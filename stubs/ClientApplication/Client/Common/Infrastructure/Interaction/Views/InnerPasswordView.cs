// Stand-in for the client application's InnerPasswordView: the password box of the password window,
// bare.
using System.Windows.Controls;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Views
{
    public class InnerPasswordView : UserControl
    {
    }
}
