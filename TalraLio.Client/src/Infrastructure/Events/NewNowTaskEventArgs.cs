using System.Collections.Generic;
using System.IO;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// A new Now task, possibly started by dropping files.
    /// </summary>
    public class NewNowTaskEventArgs : NewTaskEventArgs
    {
        /// <summary>
        /// The files dropped to start the task, to attach to it.
        /// </summary>
        public List<string> DropList { get; set; }

        /// <summary>
        /// The dropped files' contents when they came from Outlook rather than the file system.
        /// </summary>
        public List<MemoryStream> DropFileContents { get; set; }
    }
}
