/*
 * Keeps the comment list grid from growing over the comment entry area. Once the view has
 * initialized, each size change of the whole control or of the entry grid recomputes the list
 * grid's MaxHeight, and detaching removes those handlers.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Interactivity;
using TalraLio.Client.Module.Comments.View;

namespace TalraLio.Client.Module.Comments.Behaviours
{
    [ExcludeFromCodeCoverage]
    public class CommentsViewResizeBehavior : Behavior<CommentsView>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.Initialized += CommentsViewInitialized;
        }

        protected override void OnDetaching()
        {
            base.OnDetaching();
            AssociatedObject.CommentsUserControl.SizeChanged -= UpdateCommentsGridHeight;
            AssociatedObject.CommentEntryGrid.SizeChanged -= UpdateCommentsGridHeight;
        }

        private void CommentsViewInitialized(object sender, EventArgs e)
        {
            AssociatedObject.Initialized -= CommentsViewInitialized;
            AssociatedObject.CommentsUserControl.SizeChanged += UpdateCommentsGridHeight;
            AssociatedObject.CommentEntryGrid.SizeChanged += UpdateCommentsGridHeight;
        }

        private void UpdateCommentsGridHeight(object sender, SizeChangedEventArgs e)
        {
            // The list gets the control's height minus the entry grid's height and one more unit,
            // never below zero. A 400-high control with a 50-high entry grid gives 349, and an
            // entry grid taller than the control gives 0.
            AssociatedObject.CommentsGrid.MaxHeight = Math.Max(
                AssociatedObject.CommentsUserControl.ActualHeight - 
                (AssociatedObject.CommentEntryGrid.ActualHeight + 1), 
                0
            );
        }
    }
}
