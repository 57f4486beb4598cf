namespace TalraLio.NetCommon
{
    /// <summary>
    /// Specifies the windows HRESULT format error codes.
    /// </summary>
    public static class HRESULT
    {
        /// <summary>
        /// HRESULT values are signed 32-bit, so codes with the high bit set use unchecked casts;
        /// for example 0x80004005 becomes -2147467259.
        /// </summary>
        public const int S_OK = 0x0;
        public const int S_FALSE = 0x1;
        /// <summary>
        /// Values with the top bit set mark failures; the I_ prefixed codes below have it clear and
        /// are informational.
        /// </summary>
        public const int E_ABORT = unchecked((int)0x80004004);
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_DICTAION_INVALID_PASSWORD = unchecked((int)0x80040203);
        /// <summary>
        /// Codes starting 0xCA20 share a customer-defined facility used for the program's own
        /// errors.
        /// </summary>
        public const int E_SITE_ID_INVALID = unchecked((int)0xCA2001F5);
        public const int E_WCF_SESSION_DOES_NOT_EXIST = unchecked((int)0xCA200218);
        public const int E_WCF_SESSION_USER_MISMATCH = unchecked((int)0xCA200219);
        public const int E_WCF_SESSION_CALLBACK_ERROR = unchecked((int)0xCA20021A);
        public const int E_FOLDER_CROSSOVER = unchecked((int)0xCA200216);
        public const int E_DICTATION_CROSSOVER = unchecked((int)0xCA200215);
        public const int E_WCF_SESSION_TASK_MISMATCH = unchecked((int)0xCA20021B);
        public const int E_WCF_SESSION_FOLDER_MISMATCH = unchecked((int)0xCA20021C);
        public const int E_AUTH_TASK_NOT_ACCESSIBLE = unchecked((int)0xCA2001F7);
        public const int E_AUTH_TASK_NOT_VIEWABLE = unchecked((int)0xCA2001F9);
        public const int E_AUTH_FILE_NOT_ACCESSIBLE = unchecked((int)0xCA2001FA);
        public const int E_AUTH_FILE_NOT_VIEWABLE = unchecked((int)0xCA2001FB);
        public const int E_AUTH_USER_NOT_ACCESSIBLE = unchecked((int)0xCA2001FC);
        public const int E_AUTHENTICATION_PASSWORD_EXPIRED = unchecked((int)0xCA20022B);
        /// <summary>
        /// Informational codes are positive, so a check for a value below zero will not treat them
        /// as errors.
        /// </summary>
        public const int I_ADMIN_PORTAL_COMPANY_ADDED = unchecked((int)0x4A800641);
        public const int I_ADMIN_PORTAL_USER_ADDED = unchecked((int)0x4A800643);
        public const int I_COMPANY_UPDATED = unchecked((int)0x4A800644);
        public const int I_SYSTEM_ADMIN_DELETE_USER = unchecked((int)0x4A000198);
        public const int I_SYSTEM_ADMIN_UPDATE_USER = unchecked((int)0x4A000199);
        public const int I_SYSTEM_ADMIN_DELETE_GROUP = unchecked((int)0x4A000196);
        public const int I_SYSTEM_ADMIN_UPDATE_GROUP = unchecked((int)0x4A000197);
        public const int I_SYSTEM_ADMIN_DELETE_DEPT = unchecked((int)0x4A0001B3);
        public const int I_SYSTEM_ADMIN_UPDATE_DEPT = unchecked((int)0x4A0001B4);
        public const int I_SYSTEM_ADMIN_UPDATE_PROPERTY = unchecked((int)0x4A0001C1);
        public const int I_SYSTEM_ADMIN_SCHEDULE_JOB = unchecked((int)0x4A00019B);

        public const int I_USER_LOGGED_ON = unchecked((int)0x4A0001CB);
        /// <summary>
        /// The two entries below the blank line are used for historic data anonymisation events.
        /// </summary>
        public const int STG_E_FILEALREADYEXISTS = unchecked((int)0x80030050);
        public const int I_ANONYMISE_HISTORIC_CLIENT_DATA = unchecked((int)0x4000009D);
        public const int I_ANONYMISE_HISTORIC_USERS_DATA = unchecked((int)0x4000009E);


        /// <summary>
        /// Indirectly caused by an IO error. When the exception is thrown, use the HResult property to retrieve 
        /// the HRESULT that is unique to this exception. HResult is a coded numerical value that is assigned 
        /// to a specific exception.
        /// Deleting an XML file in which the XmlReader is being accessed will cause this exception.
        /// </summary>
        public const int COR_E_IO = unchecked((int)0x80131620);

        /// <summary>
        /// Indicates that the user has not been granted the specified permission.
        /// Copying a file to a destination location where permissions do not exist for the user to do so
        /// will cause this exception.
        /// </summary>
        public const int COR_E_UNAUTHORIZEDACCESS = unchecked((int)0x80070005);

    }
}
