using System.Collections.ObjectModel;
using TalraLio.Client.API.Model;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// A task's comments; what is to be done with each when the task is saved is kept in its
    /// Action.
    /// </summary>
    public class TaskCommentViewModelCollection : ObservableCollection<ITaskCommentViewModel>
    {
        /// <summary>
        /// A stored comment stays in the list, marked to be deleted when the task is saved.
        /// </summary>
        public void MarkCommentAsDeleted(ITaskCommentViewModel comment)
        {
            comment.Action = TaskCommentAction.Deleted;
        }

        /// <summary>
        /// Takes an edit into the comment: its text goes into the TaskComment and, for a comment
        /// that is already stored, the change is marked to be saved. An unchanged text changes
        /// nothing.
        /// </summary>
        public void ValidateComment(ITaskCommentViewModel comment)
        {
            if (comment.TaskComment.Comment == comment.Comment)
            {
                return;
            }

            comment.TaskComment.Comment = comment.Comment;
            if (comment.Action == TaskCommentAction.None)
            {
                comment.Action = TaskCommentAction.Modified;
            }
        }
    }
}
