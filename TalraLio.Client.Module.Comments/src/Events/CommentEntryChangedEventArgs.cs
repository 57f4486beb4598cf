/*
 * Carries whether comment entry is enabled, as raised by CommentsViewModel through
 * IsCommentEntryEnabledHandler.
 */
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Client.Module.Comments.Events
{
    [ExcludeFromCodeCoverage]
    public class CommentEntryChangedEventArgs
    {
        public CommentEntryChangedEventArgs(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; }
    }
}
