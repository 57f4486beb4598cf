using System.Collections.Generic;

namespace TalraLio.Client.Infrastructure.Events
{
    public class AttachmentEventArgs
    {
        public List<string> DropList { get; set; }

        /// <summary>
        /// Null when the files are on the file system.
        /// </summary>
        public OutlookDropArgs DropFileContents { get; set; }
    }
}
