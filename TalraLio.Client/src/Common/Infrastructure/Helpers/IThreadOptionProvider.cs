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
    }
}
