namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the Gateway Dat File Indices.
    /// </summary>
    public static class GatewayDatFileIndices
    {
        /// <summary>
        /// The number of items in the Gateway Dat File.
        /// </summary>
        public static int Count { get { return 21; } }

        /// <summary>
        /// The Source of the Dat File.
        /// </summary>
        public static readonly int Source = 0;

        /// <summary>
        /// The Author of the Dat File.
        /// </summary>
        public static readonly int Author = 1;

        /// <summary>
        /// The Title of the Dat File.
        /// </summary>
        public static readonly int Title = 2;

        /// <summary>
        /// The Status of the Dat File.
        /// </summary>
        public static readonly int Status = 3;

        /// <summary>
        /// The Recipient of the Dat File.
        /// </summary>
        public static readonly int Recipient = 4;

        /// <summary>
        /// The Priority of the Dat File.
        /// </summary>
        public static readonly int Priority = 5;

        /// <summary>
        /// The Task Guid of the Dat File.
        /// </summary>
        public static readonly int TaskGuid = 6;

        /// <summary>
        /// The Workflow of the Dat File.
        /// </summary>
        public static readonly int Workflow = 7;

        /// <summary>
        /// The Document Type of the Dat File.
        /// </summary>
        public static readonly int DocumentType = 8;

        /// <summary>
        /// The Document Name of the Dat File.
        /// </summary>
        public static readonly int DocumentName = 9;

        /// <summary>
        /// The References Number of the Dat File.
        /// </summary>
        public static readonly int ReferenceNumber = 10;

        /// <summary>
        /// The Notes of the Dat File.
        /// </summary>
        public static readonly int Notes = 11;

        /// <summary>
        /// The Time Zone Offset of the Dat File.
        /// </summary>
        public static readonly int TimeZoneOffset = 12;

        /// <summary>
        /// The Location of the Dat File.
        /// </summary>
        public static readonly int Location = 13;

        /// <summary>
        /// The Converted File Path of the Dat File.
        /// </summary>
        public static readonly int ConvertedFilePath = 14;

        /// <summary>
        /// The Priority Guid of the Dat File.
        /// </summary>
        public static readonly int PriorityGuid = 15;

        /// <summary>
        /// The Due By Date of the Dat File.
        /// </summary>
        public static readonly int DueByDate = 16;

        /// <summary>
        /// The Date Field of the Dat File.
        /// </summary>
        public static readonly int DateField = 17;

        /// <summary>
        /// The Session Id of the Dat File.
        /// </summary>
        public static readonly int SessionId = 18;

        /// <summary>
        /// The Item Id of the Dat File.
        /// </summary>
        public static readonly int ItemId = 19;

        /// <summary>
        /// The Converted File Length of the Dat File.
        /// </summary>
        public static readonly int ConvertedFileLength = 20;
    }
}
