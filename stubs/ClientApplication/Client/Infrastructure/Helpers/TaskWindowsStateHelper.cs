// Stand-in for the client application's TaskWindowsStateHelper: asks the standard Now task window
// whether it is open.
using System;
using TalraLio.Now.Infrastructure;

namespace TalraLio.Client.Infrastructure.Helpers
{
    public class TaskWindowsStateHelper : ITaskWindowsStateHelper
    {
        private readonly Lazy<INowStandardWindowStateService> _standardWindow;

        public TaskWindowsStateHelper(Lazy<INowStandardWindowStateService> standardWindow)
        {
            _standardWindow = standardWindow;
        }

        /// <summary>
        /// The standard Now task window is the only task window this code knows.
        /// </summary>
        public bool IsATaskOpen(bool ignoreStandardWindow)
        {
            return !ignoreStandardWindow && IsStandardNowTaskOpen();
        }

        public bool IsStandardNowTaskOpen()
        {
            return _standardWindow.Value.IsNowTaskOpen();
        }
    }
}
