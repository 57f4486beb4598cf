/*
 * Fixed GUID identifiers for a speech recognition workflow family: two workflows, three steps with
 * same-named text IDs, and an author group. All members are static readonly Guids, and the empty
 * constructors give instances no state.
 */
using System;
using System.Threading.Tasks;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// BhSpeechRecognition
    /// </summary>
    public class BhSpeechRecognition
    {
        /// <summary>
        /// BhSpeechRecognition
        /// </summary>
        public BhSpeechRecognition()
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
            /// Confidential is written without braces and Secretarial with them; Guid(string)
            /// accepts both forms, so the format does not change the value.
            /// </summary>
            public static readonly System.Guid Confidential = new Guid("6786BC69-3376-4983-8AE3-EFC350EFE1A2");
            public static readonly System.Guid Secretarial = new Guid("{F22FFD65-9C50-457a-A3E3-EDDA15A1D107}");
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
            /// These strings are parsed once, when the class is first used; a malformed one would
            /// throw there as TypeInitializationException.
            /// </summary>
            public static readonly System.Guid SpeechRecognition = new Guid("{78E278E2-5E77-4d8c-87B9-200236B54B79}");
            public static readonly System.Guid ProofRead = new Guid("{B6EF634B-E205-4179-A8D8-612B8F70DDD3}");
            /// <summary>
            /// Pairs by name with WorkflowStepTextIDs.Failed, the only text ID here without a
            /// documented key.
            /// </summary>
            public static readonly System.Guid Failed = new Guid("{CC0E11FA-2DDB-4d5e-B29B-F5921287F391}");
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
            /// <item key="WSSRWF_SPEECHREC" value="Speech Recognition" />
            /// </summary>
            public static readonly System.Guid SpeechRecognition = new Guid("E7E8DAFB-FA2A-4CBA-BA1B-E59BB7CC93EB");
            /// <summary>
            /// <item key="WSSRWF_PROOFREAD" value="Proof Read" />
            /// </summary>
            public static readonly System.Guid ProofRead = new Guid("C2678F3A-AE32-4970-A6B2-7BD383E93F25");
            public static readonly System.Guid Failed = new Guid("BACB8EA8-7DCC-4376-8AD5-3C16EAAAC845");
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
            /// This author group ID differs from the one in BhDict8.Groups, so the two workflow
            /// families have distinct group values.
            /// </summary>
            public static readonly System.Guid Authors = new Guid("{36F25349-8874-45f2-863C-62B07BD9A01B}");
        }
        #endregion
    }
}
