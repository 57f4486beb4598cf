namespace TalraLio.NetCommon
{
    public static class EmailTemplates
    {
        /// <summary>
        /// The e-mail template Guid for the 'Password Reset' e-mail that will be sent on request.
        /// </summary>
        public static readonly System.Guid PasswordReset = new System.Guid("{60FE4B40-796C-4E97-8F5A-ABE812A241CE}");

        /// <summary>
        /// The email template that users that have been created by an administrator will receive.
        /// </summary>
        public static readonly System.Guid AdminActivationEmail = new System.Guid("{823101c4-b7e1-46cc-92f9-c6102015cf69}");


        /// <summary>
        /// The e-mail templates that non-administrators will receive email from.
        /// </summary>
        public static readonly System.Guid NonAdminActivationEmail = new System.Guid("F46ECE12-BF69-4517-B8A3-79BB540B1B9E");

        // Task notification
        public static readonly System.Guid AuthorComplete = new System.Guid("{B6AD1E76-8706-46B0-AE91-DB0F83A5C0C4}");
        /// <summary>
        /// Template identifiers come in complete/pending pairs per audience; a new audience needs
        /// both.
        /// </summary>
        public static readonly System.Guid AuthorPending = new System.Guid("{1791EAAD-C38D-440A-86BD-D34DC8DF83E0}");

        //Transcription Job notification
        public static readonly System.Guid AuthorTranscription = new System.Guid("{72183A4D-CDF9-4962-A9B8-4FED45982B40}");

        // Dictation notification
        public static readonly System.Guid SecretaryComplete = new System.Guid("{F22BA0C6-F022-47C5-A3F1-95658A2F942F}");
        public static readonly System.Guid SecretaryPending = new System.Guid("{5260D9E1-B95D-42BC-8CBA-FAE2CBA8C75C}");

        // Now-mode task notification
        public static readonly System.Guid AuthorNowTaskComplete = new System.Guid("{DFF5C4B1-E2C0-4807-9CFA-555C19F84680}");
        public static readonly System.Guid AuthorNowTaskPending = new System.Guid("{B819008A-829A-40DA-A4A3-74BE2FBA3BB7}");

        // Now-mode dictation notification
        public static readonly System.Guid SecretaryNowTaskComplete = new System.Guid("{C20D3035-B0A1-49F0-BF05-702DCFA72754}");
        public static readonly System.Guid SecretaryNowTaskPending = new System.Guid("{D596A7C9-CBEA-42A3-A49F-EBD8A71FB7C9}");

        public static class TimeCapture
        {
            /// <summary>
            /// Template used for time-capture conflict notices.
            /// </summary>
            public static readonly System.Guid ConflictEmailTemplate = new System.Guid("{4099DF28-7DCA-4022-B437-44B72CF75B63}");
        }
    }
}
