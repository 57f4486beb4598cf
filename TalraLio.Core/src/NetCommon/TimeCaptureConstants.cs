using System;

namespace TalraLio.NetCommon
{
    public static class TimeCaptureConstants
    {
        /// <summary>
        /// Stored on user tasks when no department is given.
        /// </summary>
        public static readonly Guid DefaultDepartment = new Guid("32BCF4A6-15B5-41A7-88E3-BF8E061B95D4"); // Guid required to store on UserTasks
    }
}
