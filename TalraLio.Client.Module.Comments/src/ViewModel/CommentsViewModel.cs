/*
 * Backs the comments panel for the task currently being worked on. Setting CurrentTask resets
 * recorder state and audio position, asks for the panel to be pinned open when the task has
 * comments, and builds a sorted, filtered view over the task's comments. The selection is shared
 * through SelectedCommentChangedEvent, which this class both publishes and receives. For DLP
 * tasks, recorder position and state arrive by events and decide where a new comment goes and
 * whether entry is allowed; DLN tasks allow entry at any time. New comments are added unsaved, and
 * deleting drops them, while saved ones are marked as deleted.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Data;
using System.Windows.Input;
using TalraLio.Client.API;
using TalraLio.Client.API.Model;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Commands;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Infrastructure.Events;
using TalraLio.Client.Infrastructure.States;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Comments.Events;
using TalraLio.Client.Module.Comments.Interfaces;
using TalraLio.Client.Module.Comments.View;
using TalraLio.Core.Wrappers;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Mvvm;
using Microsoft.Practices.Prism.PubSubEvents;
using Resources = TalraLio.Client.Module.Comments.Properties.Resources;

namespace TalraLio.Client.Module.Comments.ViewModel
{
    public class CommentsViewModel : BindableBase, ICommentsViewModel
    {
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// The number of position units per PositionToSecond step, as this class uses it. It spaces
        /// a new comment after the last one and divides CurrentAudioPosition, so position 57 counts
        /// as second 5.
        /// </summary>
        private const int NowPositionOneSecond = 10;
        private ITaskViewModel _currentTask;
        private int _currentAudioPosition;
        private State _currentRecorderState;
        /// <summary>
        /// Set once the recorder events are subscribed, so later DLP tasks do not add a second pair
        /// of handlers.
        /// </summary>
        private bool _subscribedForDictation;
        public ICollectionView CommentsView { get; set; }

        private ITaskCommentViewModel _selectedComment;
        private readonly IUserService _userService;
        private ICommand _onAddCommand;
        private ICommand _onDeleteCommand;
        private User _currentUser;
        private readonly IDateTimeWrapper _dateTimeWrapper;
        private readonly INotificationService _notificationService;
        public event EventHandler GridDataBeginUpdate;
        public event EventHandler GridDataEndUpdate;
        public event EventHandler<ITaskCommentViewModel> CommentAdded;
        public event EventHandler<CommentEntryChangedEventArgs> IsCommentEntryEnabledHandler;

        public CommentsViewModel(ISession session, IEventAggregator eventAggregator, IDateTimeWrapper dateTimeWrapper,
            INotificationService notificationService)
        {
            _eventAggregator = eventAggregator;
            _dateTimeWrapper = dateTimeWrapper;
            _userService = session.GetService<IUserService>();
            _eventAggregator.GetEvent<SelectedCommentChangedEvent>().Subscribe(OnSelectedCommentChanged);
            _notificationService = notificationService;
            // Fetched once; its UserGuid and DisplayName stamp new comments and decide
            // UserIsCreatorOfComment.
            _currentUser = _userService.GetCurrentUser(true);
        }

        public ITaskCommentViewModel SelectedComment
        {
            get { return _selectedComment; }
            set
            {
                // Publishing below also reaches OnSelectedCommentChanged in this instance, which
                // sets the same value again; this check ends that round trip.
                if (_selectedComment != value)
                {
                    _selectedComment = value;
                    // With no task, the default DictationFileType is sent.
                    var args = new SelectedCommentChangedEventArgs {Comment = value, TaskType = _currentTask?.TaskType ?? default(DictationFileType)};
                    _eventAggregator.GetEvent<SelectedCommentChangedEvent>().Publish(args);
                    OnPropertyChanged(() => SelectedComment);
                    OnPropertyChanged(() => UserIsCreatorOfComment);
                    OnPropertyChanged(() => DoesCommentExistAtCurrentPosition);
                }
            }
        }

        public ICommand AddComment =>
            _onAddCommand ?? (_onAddCommand = new DelegateCommand(OnAddComment, CanAddComment));

        private void OnAddComment()
        {
            // DLP tasks place the comment at the selected comment's position, or at the recorder's
            // audio position when nothing is selected. Other tasks use SetNowCommentPosition.
            var positionOfNewEntry = _currentTask?.TaskType == DictationFileType.DLP
                ? SelectedComment?.Position ?? CurrentAudioPosition
                : SetNowCommentPosition();
            
            // Added marks the comment as not yet saved. MarkCommentAsDeleted relies on this to
            // drop the comment instead of marking it.
            var taskComment = new TaskComment
            {
                Id = Guid.NewGuid(),
                UserId = _currentUser.UserGuid,
                UserDisplayName = _currentUser.DisplayName,
                Comment = string.Empty,
                Action = TaskCommentAction.Added,
                Position = positionOfNewEntry
            };
            Comments.Add(new TaskCommentViewModel(_dateTimeWrapper, taskComment));
            // Selecting the new comment publishes the selection event before CommentAdded is
            // raised.
            SelectedComment = Comments.Last();
            CommentAdded?.Invoke(this, SelectedComment);
            OnPropertyChanged(()=> IsCommentEntryEnabled);
            IsCommentEntryEnabledHandler?.Invoke(this, new CommentEntryChangedEventArgs(IsCommentEntryEnabled));
        }

        /// <summary>
        /// Without a selection, the new comment goes one step past the highest position: comments
        /// at 0 and 30 give 40, and an empty list gives 0.
        /// </summary>
        private int SetNowCommentPosition()
        {
            if (SelectedComment != null)
            {
                return SelectedComment.Position;
            }
            var lastComment = Comments.OrderByDescending(x => x.Position).FirstOrDefault();
            return lastComment == null ? 0 : lastComment.Position + NowPositionOneSecond;
        }

        public TaskCommentViewModelCollection Comments => _currentTask?.Comments;

        public int CurrentAudioPosition
        {
            get { return _currentAudioPosition; }
            private set
            {
                _currentAudioPosition = value;
                OnPropertyChanged(() => CurrentAudioPosition);
                OnPropertyChanged(() => DoesCommentExistAtCurrentPosition);
            }
        }

        public State CurrentRecorderState
        {
            get { return _currentRecorderState; }
            set
            {
                _currentRecorderState = value;
                OnPropertyChanged(() => CurrentRecorderState);
                // Entry depends on recorder state, so the enabled flag, its handler and the add
                // command's can-execute state are all refreshed.
                OnPropertyChanged(() => IsCommentEntryEnabled);
                IsCommentEntryEnabledHandler?.Invoke(this, new CommentEntryChangedEventArgs(IsCommentEntryEnabled));

                AddComment.RaiseCanExecuteChanged();
            }
        }

        public bool IsCommentEntryEnabled => ValidateCommentEntryEnabled();

        private bool ValidateCommentEntryEnabled()
        {
            // A DLN task is always enabled. Otherwise the recorder must be Stopped and the task
            // must have a comment collection, so with no task entry is disabled.
            return _currentTask != null && _currentTask.TaskType == DictationFileType.DLN ||
                   CurrentRecorderState == State.Stopped && Comments != null;
        }

        private bool CanAddComment()
        {
            return IsCommentEntryEnabled;
        }

        public ITaskViewModel CurrentTask
        {
            get { return _currentTask; }
            set
            {
                // The task is stored first because the state and position setters below, and the
                // view building, read it.
                _currentTask = value;
                // Every task change starts stopped at position 0 until recorder events report
                // otherwise.
                CurrentRecorderState = State.Stopped;
                CurrentAudioPosition = 0;

                ToggleCommentsPanel(false);
                InitializeCommentsView();
                OnPropertyChanged(() => CurrentTask);
                OnPropertyChanged(() => Comments);
            }
        }

        private void InitializeCommentsView()
        {
            if (Comments != null)
            {
                // Without a comment collection, CommentsView keeps whatever it held before.
                CommentsView = CollectionViewSource.GetDefaultView(Comments);
                // The sort descriptions name PositionToSecond, then Date. The CustomSort comparer
                // set after them applies that order, with undated comments last.
                CommentsView.SortDescriptions.Add(new System.ComponentModel.SortDescription("PositionToSecond",
                    System.ComponentModel.ListSortDirection.Ascending));
                CommentsView.SortDescriptions.Add(new System.ComponentModel.SortDescription("Date",
                    System.ComponentModel.ListSortDirection.Ascending));
                // Deleted comments stay in the collection but are hidden by this filter.
                CommentsView.Filter = OnFilterComments;
                ((ListCollectionView) CommentsView).CustomSort = new Helpers.CommentComparer();
            }

            OnPropertyChanged(() => CommentsView);
            SubscribeEventsForDictation();
        }

        private void SubscribeEventsForDictation()
        {
            // The first DLP task subscribes; later ones reuse those handlers.
            if (CurrentTask?.TaskType == DictationFileType.DLP && !_subscribedForDictation)
            {
                _subscribedForDictation = true;
                // Non-DLP tasks never subscribe. Until a DLP task has been set, position and state
                // stay as the CurrentTask setter leaves them.
                _eventAggregator.GetEvent<RecorderPositionChangedEvent>()
                    .Subscribe(OnRecorderPositionChanged);
                _eventAggregator.GetEvent<RecorderStateChangedEvent>()
                    .Subscribe(x => { CurrentRecorderState = (State) x.CurrentRecorderState; });
            }
        }

        public bool DoesCommentExistAtCurrentPosition
        {
            get
            {
                if (_currentTask?.TaskType == DictationFileType.DLN)
                {
                    return SelectedComment != null;
                }

                // For other task types a selection counts too, as does any comment in the whole
                // collection whose PositionToSecond matches the current audio second.
                return _currentTask != null && (SelectedComment != null || _currentTask.Comments.Any(x =>
                           x.PositionToSecond == CurrentAudioPosition / NowPositionOneSecond));
            }
        }

        /// <summary>
        /// False when nothing is selected, because Equals then gets null.
        /// </summary>
        public bool UserIsCreatorOfComment => _currentUser.UserGuid.Equals(SelectedComment?.UserId);

        public ICommand DeleteComment =>
            _onDeleteCommand ?? (_onDeleteCommand = new DelegateCommand(OnDeleteCommand));

        private void OnDeleteCommand()
        {
            var deleteCommentConfirmation = new DetailedConfirmation
            {
                Caption = Resources.DeleteCommentCaption,
                Content = Resources.DeleteCommentContent,
                MessageType = MessageType.YesNo,
                Callback = x =>
                {
                    // The callback reads SelectedComment when the user answers, not when delete
                    // was invoked.
                    if (x.Confirmed)
                    {
                        MarkCommentAsDeleted(SelectedComment);
                    }
                }
            };

            // The dialog title follows the task type: DLP tasks get the recorder window title.
            if (CurrentTask?.TaskType == DictationFileType.DLP)
            {
                deleteCommentConfirmation.Title = Client.Common.Infrastructure.Properties.Resources.RecorderWindowTitle;
            }
            else
            {
                deleteCommentConfirmation.Title = Client.Common.Infrastructure.Properties.Resources.TalraLioNowTitle;
            }

            _notificationService.RaiseConfirmation(deleteCommentConfirmation);
        }

        private void MarkCommentAsDeleted(ITaskCommentViewModel comment)
        {
            // Listeners get the begin and end events around the change, with the selection cleared
            // in between.
            GridDataBeginUpdate?.Invoke(this, EventArgs.Empty);

            //Remove comment from collection if it does not exist in DB.
            if (comment.Action == TaskCommentAction.Added)
            {
                Comments.Remove(comment);
            }
            else
            {
                // Saved comments are only marked. Refreshing reapplies the filter, so the marked
                // comment disappears from the view.
                Comments.MarkCommentAsDeleted(comment);
                CommentsView.Refresh();
            }

            // Clearing the selection publishes a null comment to other listeners.
            SelectedComment = null;

            GridDataEndUpdate?.Invoke(this, EventArgs.Empty);
        }

        private void ToggleCommentsPanel(bool forceCollapse)
        {
            var pinPanelArgs = new TogglePanelEventArgs {PanelId = typeof(CommentsView).FullName};

            if (forceCollapse || _currentTask == null || _currentTask.Comments == null)
            {
                pinPanelArgs.PinOpen = false;
            }
            else
            {
                // The panel is pinned open only when the task has at least one comment.
                pinPanelArgs.PinOpen = _currentTask.Comments.Any();
            }

            _eventAggregator.GetEvent<TogglePanelEvent>()
                .Publish(pinPanelArgs);
        }

        private void OnRecorderPositionChanged(RecorderPositionChangedEventArgs args)
        {
            CurrentAudioPosition = args.AudioPosition;
        }

        private void OnSelectedCommentChanged(SelectedCommentChangedEventArgs args)
        {
            SelectedComment = args.Comment;
        }

        private bool OnFilterComments(object item)
        {
            // Items that are not comment view models give a null Action and so stay visible.
            return (item as ITaskCommentViewModel)?.Action != TaskCommentAction.Deleted;
        }
    }
}
