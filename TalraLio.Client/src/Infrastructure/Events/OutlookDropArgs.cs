using System.Collections.Generic;
using System.IO;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Files dropped from Outlook: their names and contents.
    /// </summary>
    public class OutlookDropArgs
    {
        public List<string> FileNames { get; set; }

        public List<MemoryStream> FileContents { get; set; }
    }
}
