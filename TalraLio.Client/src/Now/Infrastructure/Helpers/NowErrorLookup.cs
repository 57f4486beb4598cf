using System;
using System.Text.RegularExpressions;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Now.Infrastructure.Properties;

namespace TalraLio.Now.Infrastructure.Helpers
{
    /// <summary>
    /// The notifications that tell the user of a NowError.
    /// </summary>
    public static class NowErrorLookup
    {
        /// <summary>
        /// An error notification for the error: its name in words as the caption, the detail (or the
        /// caption) as the content, and the callback to call once the user has read it.
        /// </summary>
        public static DetailedNotification GetNotification(NowError error, string detail = "", Action<INotification> callback = null)
        {
            var caption = Regex.Replace(error.ToString(), "(?<=[a-z])(?=[A-Z])", " ");
            return new DetailedNotification
            {
                Title = Resources.ErrorTitle,
                Caption = caption,
                Content = string.IsNullOrEmpty(detail) ? caption : detail,
                MessageType = MessageType.Error,
                Callback = callback
            };
        }
    }
}
