using System;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    /// <summary>
    /// A message with a caption and, optionally, a "do not show again" check box whose state comes
    /// back in DoNotShowAgain when Callback is called.
    /// </summary>
    public class DetailedNotification : INotification
    {
        public string Title { get; set; }

        public object Content { get; set; }

        public string Caption { get; set; }

        public MessageType MessageType { get; set; }

        public bool ShowDoNotShowAgainCheckBox { get; set; }

        public bool DoNotShowAgain { get; set; }

        public Action<INotification> Callback { get; set; }
    }
}
