/*
 * Orders comments for the comment list view, first by PositionToSecond ascending. Comments in the
 * same second are then ordered by Date ascending, and undated comments go after dated ones.
 * CommentsViewModel sets this comparer as the CustomSort of its collection view.
 */
using System.Collections;
using TalraLio.Client.Models;

namespace TalraLio.Client.Module.Comments.Helpers
{
    public class CommentComparer : IComparer
    {
        public int Compare(object first, object second)
        {
            var firstTaskCommentViewModel = first as TaskCommentViewModel;
            var secondTaskCommentViewModel = second as TaskCommentViewModel;

            int returnValue = OrderByPosition(firstTaskCommentViewModel, secondTaskCommentViewModel);

            if (returnValue == 0)
            {
                returnValue = OrderByDate(firstTaskCommentViewModel, secondTaskCommentViewModel);
            }

            return returnValue;
        }

        private static int OrderByPosition(TaskCommentViewModel firstTaskCommentViewModel, TaskCommentViewModel secondTaskCommentViewModel)
        {
            // Comments at seconds 3 and 5 compare as -1 without their dates being looked at.
            if (firstTaskCommentViewModel.PositionToSecond < secondTaskCommentViewModel.PositionToSecond)
            {
                return -1;
            }

            if (firstTaskCommentViewModel.PositionToSecond > secondTaskCommentViewModel.PositionToSecond)
            {
                return 1;
            }

            return 0;
        }

        private static int OrderByDate(TaskCommentViewModel firstTaskCommentViewModel, TaskCommentViewModel secondTaskCommentViewModel)
        {
            // A null first date against a set second date returns 1, which moves the undated
            // comment later. Lifted comparisons with a null side are false, so two null dates fall
            // through to 0.
            if ((firstTaskCommentViewModel.Date == null && secondTaskCommentViewModel.Date != null) ||
                (firstTaskCommentViewModel.Date > secondTaskCommentViewModel.Date))
            {
                return 1;
            }

            if ((secondTaskCommentViewModel.Date == null && firstTaskCommentViewModel.Date != null) ||
                (firstTaskCommentViewModel.Date < secondTaskCommentViewModel.Date))
            {
                return -1;
            }

            return 0;
        }
    }
}
