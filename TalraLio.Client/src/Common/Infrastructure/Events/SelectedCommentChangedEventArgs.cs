using TalraLio.Client.Models;

namespace TalraLio.Client.Common.Infrastructure.Events
{
    public class SelectedCommentChangedEventArgs
    {
        /// <summary>
        /// Null when the selection was cleared.
        /// </summary>
        public ITaskCommentViewModel Comment { get; set; }

        public DictationFileType TaskType { get; set; }
    }
}
