using System;

namespace TalraLio.Client.Infrastructure.Events
{
    public class StartPageNavigationEventArgs : EventArgs
    {
        /// <summary>
        /// True when leaving the first page, false when coming back to it.
        /// </summary>
        public bool AwayFromStart { get; set; }
    }
}
