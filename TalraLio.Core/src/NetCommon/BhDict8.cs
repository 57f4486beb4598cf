/*
 * Fixed GUID identifiers for one workflow family, grouped into nested classes for its workflows,
 * its steps, text IDs for step names, and a user group. Every member is a static readonly Guid and
 * the constructors do nothing, so instances carry no state. Each field in WorkflowSteps has a
 * same-named partner in WorkflowStepTextIDs, whose doc comments give a resource key and display
 * text.
 */
using System;
using System.Threading.Tasks;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// BhDict8
    /// </summary>
    public class BhDict8
    {
        /// <summary>
        /// BhDict8
        /// </summary>
        public BhDict8()
        {
        }

        #region Workflows     
        /// <summary>
        /// Workflows
        /// </summary>
        public class Workflows
        {
            public Workflows()
            {
            }

            /// <summary>
            /// Guid cannot be const, so these are static readonly; they cannot serve as switch case
            /// labels or attribute arguments, and callers compare them with == or Equals.
            /// </summary>
            public static readonly System.Guid Dict8 = new Guid("{C0F6FE5B-5A12-4156-B597-58DD0F671492}");
            public static readonly System.Guid Dict8Sec = new Guid("{30D12B40-A998-4e46-AD76-81E0604403FD}");
        }
        #endregion

        #region WorkflowSteps

        /// <summary>
        /// WorkflowSteps
        /// </summary>
        public class WorkflowSteps
        {
            public WorkflowSteps()
            {
            }

            /// <summary>
            /// Each string must be a well-formed GUID; a malformed one would throw during static
            /// initialization, surfacing as TypeInitializationException on first use of this class.
            /// </summary>
            public static readonly System.Guid AwaitingOutsourcing = new Guid("{3AA51E17-EB55-4665-A1A1-12D036DF6092}");
            public static readonly System.Guid Sending = new Guid("{B3BC2218-2329-4F57-903B-194F155C82B3}");
            public static readonly System.Guid Received = new Guid("{DD82505D-F421-4197-879B-A29EB897F58E}");
            public static readonly System.Guid BeingTranscribed = new Guid("{17F6E931-9CC7-4645-8656-07F0D74A3883}");
            public static readonly System.Guid Completed = new Guid("{F5BC4AEC-8B9A-4E63-8EF6-6C00BC875399}");
            public static readonly System.Guid Failed = new Guid("{D660D042-07BA-4fa7-8AFB-A7A92D6E84C8}");
        }

        #endregion

        #region WorkflowStepTextID's
        /// <summary>
        /// WorkflowStepTextIDs
        /// </summary>
        public class WorkflowStepTextIDs
        {
            public WorkflowStepTextIDs()
            {
            }

            /// <summary>
            /// <item key="WSGWF_AWAITINGOUTS" value="Awaiting outsourcing" />
            /// </summary>
            public static readonly System.Guid AwaitingOutsourcing = new Guid("E73582AE-139C-4CD5-84E0-16D4CC8B9CBC");
            /// <summary>
            /// <item key="WSGWF_SENDING" value="Sending" />
            /// </summary>
            public static readonly System.Guid Sending = new Guid("677F23DB-0017-4A74-9A41-A225C4C5D54A");
            /// <summary>
            /// <item key="WSGWF_RECEIVED" value="Received" />
            /// </summary>
            public static readonly System.Guid Received = new Guid("1D5379BF-19A2-4A6E-8389-C35FBEA428B9");
            /// <summary>
            /// <item key="WSGWF_BEINGTRANS" value="Being transcribed" />
            /// </summary>
            public static readonly System.Guid BeingTranscribed = new Guid("91A9D838-C053-42B2-876C-87089562E8B4");
            /// <summary>
            /// <item key="WSGWF_COMPLETED" value="Completed" />
            /// </summary>
            public static readonly System.Guid Completed = new Guid("755D5013-2A74-41DB-9F4C-B9618C9F5A2D");
            /// <summary>
            /// Written without braces like its siblings, which the Guid(string) constructor parses
            /// to the same value as the braced form. It pairs with WorkflowSteps.Failed by name,
            /// but unlike the other text IDs it has no documented key.
            /// </summary>
            public static readonly System.Guid Failed = new Guid("B90EB921-ED32-4828-95EE-1C4F143277FC");
        }

        #endregion        


        #region BHGroups

        /// <summary>
        /// Task Flow User Group.
        /// </summary>
        public class Groups
        {
            public Groups()
            {
            }

            /// <summary>
            /// The mixed case in this string is still valid, since Guid parsing ignores the case of
            /// hex letters.
            /// </summary>
            public static readonly System.Guid Authors = new Guid("{B7C60F8D-C05F-4AfA-BEB9-2ED8DFC35E68}");
        }
        #endregion
    }
}
