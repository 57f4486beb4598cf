using System;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace TalraLio.Client.Common.Infrastructure.Interaction.Models
{
    /// <summary>
    /// A question with a caption; Callback is called with the answer in Confirmed.
    /// </summary>
    public class DetailedConfirmation : IConfirmation
    {
        public string Title { get; set; }

        public object Content { get; set; }

        public string Caption { get; set; }

        public bool Confirmed { get; set; }

        public MessageType MessageType { get; set; }

        public Action<IConfirmation> Callback { get; set; }
    }
}
