using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Client.Common.Infrastructure.Helpers
{
    /// <summary>
    /// The thread option for event subscriptions that touch the user interface; handed in by the
    /// client application.
    /// </summary>
    public interface IThreadOptionProvider
    {
        ThreadOption UserInterface { get; }

        /// <summary>
        /// For subscriptions that run on the publisher's thread.
        /// </summary>
        ThreadOption Publisher { get; }
    }
}
