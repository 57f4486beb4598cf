using Microsoft.Practices.Prism.Commands;

namespace TalraLio.Client.Infrastructure.Commands
{
    /// <summary>
    /// Commands of the client that its parts join.
    /// </summary>
    public static class GlobalClientCommands
    {
        /// <summary>
        /// Shows the attachments panel of the task window.
        /// </summary>
        public static readonly CompositeCommand ShowAttachment = new CompositeCommand();

        /// <summary>
        /// Run with BeginShutdownEventArgs when the application begins to shut down; a window
        /// that must stay open cancels it.
        /// </summary>
        public static readonly CompositeCommand CloseCommand = new CompositeCommand();
    }
}
