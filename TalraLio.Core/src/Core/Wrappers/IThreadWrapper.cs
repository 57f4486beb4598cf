using System;

namespace TalraLio.Core.Wrappers
{
    /// <summary>
    /// ProcessInterval sets the delay between Process events.
    /// </summary>
    public interface IThreadWrapper
    {
        event EventHandler Process;

        /// <summary>
        /// The interval at which the thread should process
        /// </summary>
        TimeSpan ProcessInterval { get; set; }

        void Start();

        void Stop();

        /// <summary>
        /// Set presumably signals the thread to process early.
        /// </summary>
        void Set();

        bool Join(TimeSpan timeout);
    }
}
