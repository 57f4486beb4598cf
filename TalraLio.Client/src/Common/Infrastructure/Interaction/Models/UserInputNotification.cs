using System;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    /// <summary>
    /// A message with a text box: the user types a value and presses OK.
    /// </summary>
    public class UserInputNotification : IUserInputNotification
    {
        public string Title { get; set; }

        public object Content { get; set; }

        public string Caption { get; set; }

        public string InputLabel { get; set; }

        public string OkLabel { get; set; }

        /// <summary>
        /// A pack URI.
        /// </summary>
        public string ImageSource { get; set; }

        public string InputValue { get; set; }

        public bool IsInputFocused { get; set; }

        /// <summary>
        /// Called with the typed value when the user presses OK; false keeps the message open.
        /// </summary>
        public Func<string, bool> ValidationCallback { get; set; }
    }
}
