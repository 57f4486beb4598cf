// Stand-in for the client application's GlobalClientCommandsProxy: hands out the client's global
// close command.
using Microsoft.Practices.Prism.Commands;
using TalraLio.Now.Infrastructure;

namespace TalraLio.Client.Infrastructure.Commands
{
    public class GlobalClientCommandsProxy : IGlobalCloseCommandProxy
    {
        public CompositeCommand CloseCommand => GlobalClientCommands.CloseCommand;
    }
}
