/*
 * A Prism pub/sub event raised when a form load finishes, carrying whether it succeeded.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Module.TaskCreation.Events
{
    public class FormLoadEvent : PubSubEvent<FormLoadEventArgs>
    {
    }

    [ExcludeFromCodeCoverage]
    public class FormLoadEventArgs
    {
        public bool Success { get; private set; }

        public FormLoadEventArgs(bool success)
        {
            this.Success = success;
        }
    }
}
