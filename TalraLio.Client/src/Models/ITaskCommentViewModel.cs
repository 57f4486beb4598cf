using System;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// A task comment as the comments panel shows and edits it.
    /// </summary>
    public interface ITaskCommentViewModel
    {
        TaskComment TaskComment { get; }

        Guid UserId { get; }

        string UserDisplayName { get; }

        /// <summary>
        /// The text as edited; TaskCommentViewModelCollection.ValidateComment stores it in the
        /// TaskComment.
        /// </summary>
        string Comment { get; set; }

        /// <summary>
        /// Tenths of a second into the dictation.
        /// </summary>
        int Position { get; }

        int PositionToSecond { get; }

        /// <summary>
        /// Local time; null until the comment is stored.
        /// </summary>
        DateTime? Date { get; }

        TaskCommentAction Action { get; set; }
    }
}
