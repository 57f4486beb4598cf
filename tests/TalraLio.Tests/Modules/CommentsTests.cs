/*
 * Covers two behaviours of the comments panel. CommentComparer orders comment view models by
 * position and then by date. CommentsViewModel shares its selected comment through the Prism event
 * aggregator. Both tests build their view models with the Comment helper on one static
 * ClientSession, so that session's CurrentUser is the user the creator check compares against.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.PubSubEvents;
using TalraLio.Client.API.Model;
using TalraLio.Client.Common.Infrastructure.Events;
using TalraLio.Client.Models;
using TalraLio.Client.Module.Comments.Helpers;
using TalraLio.Client.Module.Comments.ViewModel;
using Xunit;

namespace TalraLio.Tests.Modules
{
    /// <summary>
    /// The comments panel's view model sorts and filters through WPF's CollectionViewSource and
    /// names its WPF view as soon as a task is set, so only what runs without a task runs here.
    /// </summary>
    public class CommentsTests
    {
        /// <summary>
        /// One session is shared by both tests. Its one-hour ToLocalTime and its CurrentUser guid
        /// shape the dates and the creator flag asserted below.
        /// </summary>
        private static readonly ClientSession Client = new ClientSession();

        /// <summary>
        /// A null hour gives a null Date, which stands for a comment that has not been stored yet.
        /// A given hour only sets the time of day on one fixed date.
        /// </summary>
        private static TaskCommentViewModel Comment(string text, int position, int? utcHour) =>
            new TaskCommentViewModel(Client, new TaskComment
            {
                Comment = text, Position = position,
                Date = utcHour.HasValue ? new DateTime(2024, 5, 1, utcHour.Value, 0, 0) : (DateTime?)null
            });

        [Fact]
        public void CommentsAreOrderedBySecondThenByDateWithUnstoredOnesLast()
        {
            // An ArrayList is used because its Sort takes the non-generic IComparer that
            // CommentComparer is passed as. The items are listed out of order on purpose.
            var comments = new ArrayList
            {
                Comment("new at 12s", 125, null),
                Comment("later at 12s", 121, 9),
                Comment("at 30s", 300, 1),
                Comment("earlier at 12s", 129, 8),
                Comment("at 0s", 9, 23),
            };

            // The labels put positions 121, 125 and 129 all at 12s, so the raw position does not
            // decide their order. Dates do: hour 8 comes before hour 9, and the null date comes
            // last. Position 9 sorts before that group and 300 after it.
            comments.Sort(new CommentComparer());

            Assert.Equal(new[] { "at 0s", "earlier at 12s", "later at 12s", "new at 12s", "at 30s" },
                comments.Cast<TaskCommentViewModel>().Select(c => c.Comment));
            // Index 1 holds the comment stored at hour 8, yet its Date reads 9. That matches the
            // one hour ClientSession.ToLocalTime adds.
            Assert.Equal(new DateTime(2024, 5, 1, 9, 0, 0), ((TaskCommentViewModel)comments[1]).Date);
        }

        [Fact]
        public void SelectionIsSharedThroughTheSelectionEvent()
        {
            // The subscription is made before the view model exists, so the list also records the
            // view model's own publishes.
            var events = new EventAggregator();
            var published = new List<SelectedCommentChangedEventArgs>();
            events.GetEvent<SelectedCommentChangedEvent>().Subscribe(published.Add);
            // The session is handed in three times, once for each service role the constructor
            // asks for.
            var viewModel = new CommentsViewModel(Client, events, Client, Client.Services);
            var mine = Comment("mine", 10, null);
            // Giving the comment the current user's guid is what makes UserIsCreatorOfComment
            // true.
            mine.TaskComment.UserId = Client.CurrentUser.UserGuid;
            var other = Comment("other", 20, 1);

            viewModel.SelectedComment = mine;
            Assert.Same(mine, published.Single().Comment);
            Assert.True(viewModel.UserIsCreatorOfComment);

            // Another panel's selection becomes this one's; republishing it once ends the round.
            events.GetEvent<SelectedCommentChangedEvent>().Publish(new SelectedCommentChangedEventArgs { Comment = other });
            Assert.Same(other, viewModel.SelectedComment);
            // The list holds mine from the view model's own publish, then other from the outside
            // publish, then other again from the view model's echo. A fourth entry would mean the
            // echo keeps going.
            Assert.Equal(new ITaskCommentViewModel[] { mine, other, other }, published.Select(args => args.Comment));
            Assert.False(viewModel.UserIsCreatorOfComment);
        }
    }
}
