using System;
using System.Drawing;
using TalraLio.NetCommon;

namespace TalraLio.Core
{
    /// <summary>
    /// Stores Guids, colours and names of standard work step types in TalraLio
    /// </summary>
    public class StepOptionTypes
    {
        /// <summary>
        /// Guid, colour and name of work steps used in a successful situation
        /// </summary>
        public class Success
        {
            /// <summary>
            /// Guid of successful work steps
            /// </summary>
            public static readonly Guid Guid = PelriRo.OptionTypes.Success;
            /// <summary>
            /// Colour used for successful work steps
            /// </summary>
            public static readonly Color Colour = Color.FromArgb(0, 0x64, 0);
            /// <summary>
            /// Name used for successful work steps
            /// </summary>
            public static readonly string Name = "Success";
        }
        /// <summary>
        /// Guid, colour and name of work steps used in a failure situation
        /// </summary>
        public class Failure
        {
            /// <summary>
            /// Guid of failure work steps
            /// </summary>
            public static readonly Guid Guid = PelriRo.OptionTypes.Failure;
            /// <summary>
            /// Colour used for failure work steps
            /// </summary>
            public static readonly Color Colour = Color.Red;
            /// <summary>
            /// Name used for failure work steps
            /// </summary>
            public static readonly string Name = "Failure";
        }
        /// <summary>
        /// Guid, colour and name of work steps used in a general situation
        /// </summary>
        public class General
        {
            /// <summary>
            /// Guid of general work steps
            /// </summary>
            public static readonly Guid Guid = PelriRo.OptionTypes.General;
            /// <summary>
            /// Colour used for general work steps
            /// </summary>
            public static readonly Color Colour = Color.FromArgb(0x32, 0x32, 0x32);
            /// <summary>
            /// Name used for general work steps
            /// </summary>
            public static readonly string Name = "General";
        }
        /// <summary>
        /// Guid, colour and name of work steps used in a situation where task was not accepted
        /// </summary>
        public class TaskNotAccepted
        {
            /// <summary>
            /// Guid of task-not-accepted work steps
            /// </summary>
            public static readonly Guid Guid = PelriRo.OptionTypes.TaskNotAccepted;
            /// <summary>
            /// Colour used for task-not-accepted work steps
            /// </summary>
            public static readonly Color Colour = Color.FromArgb(0xFF, 0xA5, 0x00);
            /// <summary>
            /// Name used for task-not-accepted work steps
            /// </summary>
            public static readonly string Name = "Task Not Accepted";
        }
    }
}
