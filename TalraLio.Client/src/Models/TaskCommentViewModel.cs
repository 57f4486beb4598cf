using System;
using Microsoft.Practices.Prism.Mvvm;
using TalraLio.Client.API.Model;
using TalraLio.Core.Wrappers;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// A task comment as the comments panel shows and edits it.
    /// </summary>
    public class TaskCommentViewModel : BindableBase, ITaskCommentViewModel
    {
        /// <summary>
        /// Positions are in tenths of a second.
        /// </summary>
        private const int PositionsPerSecond = 10;

        private readonly IDateTimeWrapper _dateTimeWrapper;
        private string _comment;

        public TaskCommentViewModel(IDateTimeWrapper dateTimeWrapper, TaskComment taskComment)
        {
            _dateTimeWrapper = dateTimeWrapper ?? throw new ArgumentNullException(nameof(dateTimeWrapper));
            TaskComment = taskComment ?? throw new ArgumentNullException(nameof(taskComment));
            _comment = taskComment.Comment;
        }

        public TaskComment TaskComment { get; }

        public Guid UserId => TaskComment.UserId;

        public string UserDisplayName => TaskComment.UserDisplayName;

        public string Comment
        {
            get { return _comment; }
            set
            {
                _comment = value;
                OnPropertyChanged(() => Comment);
            }
        }

        public int Position => TaskComment.Position;

        /// <summary>
        /// The whole second the comment is at, e.g. 12 for position 125.
        /// </summary>
        public int PositionToSecond => Position / PositionsPerSecond;

        /// <summary>
        /// The stored (UTC) date in local time.
        /// </summary>
        public DateTime? Date => TaskComment.Date.HasValue
            ? _dateTimeWrapper.ToLocalTime(TaskComment.Date.Value)
            : (DateTime?)null;

        public TaskCommentAction Action
        {
            get { return TaskComment.Action; }
            set
            {
                TaskComment.Action = value;
                OnPropertyChanged(() => Action);
            }
        }
    }
}
