/*
 * Carries the recorder context to switch to and whether it is entered or left.
 */
using TalraLio.Client.Common.Infrastructure;

namespace TalraLio.Client.Infrastructure.Events
{
    public class RecorderContextEventArgs
    {
        public RecorderContextEventArgs(RecorderContext recorderContext)
        {
            RecorderContext = recorderContext;
        }

        /// <summary>
        /// Enabled is false when the recorder leaves the context.
        /// </summary>
        public RecorderContextEventArgs(RecorderContext recorderContext, bool enabled)
            : this(recorderContext)
        {
            Enabled = enabled;
        }

        public RecorderContext RecorderContext { get; }

        /// <summary>
        /// Defaults to true, so the one-argument constructor always means entering the context.
        /// </summary>
        public bool Enabled { get; } = true;
    }
}
