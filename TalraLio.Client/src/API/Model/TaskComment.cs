using System;

namespace TalraLio.Client.API.Model
{
    /// <summary>
    /// A comment on a task, placed at a position in its dictation (tenths of a second).
    /// </summary>
    public class TaskComment
    {
        public Guid Id { get; set; }

        public Guid UserId { get; set; }

        public string UserDisplayName { get; set; }

        public string Comment { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// When the comment was stored (UTC); null until it is.
        /// </summary>
        public DateTime? Date { get; set; }

        public TaskCommentAction Action { get; set; }
    }
}
