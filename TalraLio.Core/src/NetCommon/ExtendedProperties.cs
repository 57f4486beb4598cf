using System;

namespace TalraLio.NetCommon
{
    public static class ExtendedProperties
    {
        public static readonly System.Guid SpeechRecognitionProfile = new Guid("{36A7C81D-ECBA-429E-8865-810B7B3C20C1}");

        /// <summary>
        /// Identifier of the extended property that tells whether the Author has any dictations.
        /// </summary>
        public static readonly System.Guid ActivityClassPropertyId = new Guid("DF06856E-67E9-49E0-88C8-70B2196292BA"); // This indicates if there are any dictations on the Author

        #region ControlType
        public enum ControlType
        {
            /// <summary>
            /// Free text values.
            /// </summary>
            Text = 0,
            
            /// <summary>
            /// Fixed list of text values.
            /// </summary>
            FixedList = 1
        }
        #endregion

        #region DataType
        public enum DataType
        {
            /// <summary>
            /// GUID.
            /// </summary>
            Guid = 0,
            
            /// <summary>
            /// Number.
            /// </summary>
            Long = 1
        }
        #endregion

        /// <summary>
        /// The all-zero Guid, equal to Guid.Empty, so it matches any unset Guid value.
        /// </summary>
        public static readonly System.Guid DefaultStepType = new Guid("{00000000-0000-0000-0000-000000000000}");
    }
}
