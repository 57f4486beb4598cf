using TalraLio.Client.Common.Infrastructure;

namespace TalraLio.Client.Infrastructure.Events
{
    public class RecorderContextEventArgs
    {
        public RecorderContextEventArgs(RecorderContext recorderContext)
        {
            RecorderContext = recorderContext;
        }

        public RecorderContext RecorderContext { get; }
    }
}
