/*
 * Describes the state and commands the comments view binds to: the comment collection and its
 * sorted, filtered view, the selection, and the add and delete commands. It also covers the
 * current task, recorder state, audio position and whether entry is enabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using TalraLio.Client.Infrastructure.States;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Comments.Events;

namespace TalraLio.Client.Module.Comments.Interfaces
{
    public interface ICommentsViewModel
    {
        TaskCommentViewModelCollection Comments { get; }
        ITaskCommentViewModel SelectedComment { get; set; }
        State CurrentRecorderState { get; set; }
        ICollectionView CommentsView { get; }
        ICommand AddComment { get; }
        ICommand DeleteComment { get; }
        ITaskViewModel CurrentTask { get; set; }
        int CurrentAudioPosition { get; }
        bool IsCommentEntryEnabled { get; }
        bool UserIsCreatorOfComment { get; }
        /// <summary>
        /// Raised before and after a deletion changes the collection.
        /// </summary>
        event EventHandler GridDataBeginUpdate;
        event EventHandler GridDataEndUpdate;
        event EventHandler<ITaskCommentViewModel> CommentAdded;
        event EventHandler<CommentEntryChangedEventArgs> IsCommentEntryEnabledHandler;
    }
}
