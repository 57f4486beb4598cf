/*
 * Prism pub/sub event whose payload carries a print state in a public field.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Prism.PubSubEvents;

namespace TalraLio.Module.TaskCreation.Events
{
    [ExcludeFromCodeCoverage]
    public class NowFormPrintStateEvent : PubSubEvent<NowFormPrintStateEventArgs>
    {
    }

    [ExcludeFromCodeCoverage]
    public class NowFormPrintStateEventArgs
    {
        public PrintState PrintState;
    }
}
