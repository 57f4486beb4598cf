/*
 * Fixed identifiers and enums for reports: GUIDs naming graph views, report keys and report types,
 * plus enums for graph content, grouping and graph kind. Members are static readonly fields or
 * enum values, and the empty constructors give instances no state.
 */
using System;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Reports
    /// </summary>
    public class Reports
    {
        /// <summary>
        /// Reports
        /// </summary>
        public Reports()
        {
        }
        /// <summary>
        /// GraphViews
        /// </summary>
        public class GraphViews
        {
            public GraphViews()
            {
            }

            #region "Identifiers"

            /// <summary>
            /// Guids cannot be const, so these are static readonly and must be compared with == or
            /// Equals rather than used as case labels.
            /// </summary>
            public static readonly System.Guid AllFoldersId = new Guid("{630B19B7-388D-4867-8E73-BC3236BC6E1F}");
            public static readonly System.Guid TotalCountId = new Guid("{3D2D288D-EC82-4F25-8AB3-620E023EFD57}");
            public static readonly System.Guid TotalEffortId = new Guid("{D099BBD0-EFE3-4726-853B-E402BF4382A6}");
            public static readonly System.Guid TotalCostId = new Guid("{0341DF9A-8DF4-4946-B660-06F3054E4030}");
            #endregion

            /// <summary>
            /// Implicit values are Number 0, Duration 1 and Percentage 2; inserting a member
            /// mid-list renumbers every later one.
            /// </summary>
            public enum ContentType
            {
                Number,
                Duration,
                Percentage
            }
        }
        /// <summary>
        /// KeysIDs
        /// </summary>
        public class KeysIDs
        {
            public KeysIDs()
            {
            }

            #region "Identifiers"

            public static readonly System.Guid Sla = new Guid("{B3D5AD1C-EF95-4ADE-BFA2-4C2C88CCE566}");
            public static readonly System.Guid Sent = new Guid("{70DC51D2-9DFE-4542-9E8E-690089E5E270}");
            public static readonly System.Guid Complete = new Guid("{A8BC9B01-A6F1-4649-9B4A-D62971A6C956}");
            public static readonly System.Guid InProgress = new Guid("{803CBEE4-9494-4ACC-A844-7B1107E9F532}");
            public static readonly System.Guid Pending = new Guid("{84E4BD88-7F85-4CB0-9688-F381772ED43D}");

            #endregion
        }
        /// <summary>
        /// Identifiers
        /// </summary>
        public class Identifiers
        {
            public Identifiers()
            {
            }

            /// <summary>
            /// Parsed once, at first use of the class; the braces in the strings do not change the
            /// value.
            /// </summary>
            public static readonly Guid BacklogSummary = new Guid("{75BC6E17-662A-4289-BF6D-2D73402E34B1}");
            public static readonly Guid ThroughputSummary = new Guid("{24EE6997-06B2-479D-A351-23ED40F131DD}");
            public static readonly Guid SLAByPriority = new Guid("{D55BBF0C-7427-4CB1-967B-D2AB393D6559}");
            public static readonly Guid TaskSubmittedSummary = new Guid("{27890D05-E7E3-4620-A537-2040219FFDF1}");
        }
        /// <summary>
        /// GraphItemType
        /// </summary>
        public enum GraphItemType
        {
            /// <summary>
            /// Department is 0 and Priority 1 by implicit numbering.
            /// </summary>
            Department,
            Priority
        }
        /// <summary>
        /// GraphType
        /// </summary>
        public enum GraphType
        {
            /// <summary>
            /// Numbering starts at 1, so default(GraphType), which is the value of an unset field,
            /// is 0 and matches no named member.
            /// </summary>
            StackedBarGraph =1 
        }
    }
}
