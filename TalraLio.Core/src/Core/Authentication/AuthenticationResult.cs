namespace TalraLio.Core.Authentication
{
    /// <summary>
    /// Success is pinned to zero so a default or uninitialised value reads as success; the
    /// remaining members count up from it in declaration order.
    /// </summary>
    public enum AuthenticationResult
    {
        Success = 0,

        /// <summary>
        /// Reason for rejection is not known.
        /// </summary>
        Rejected,

        /// <summary>
        /// The account has been locked.
        /// </summary>
        AccountLocked,

        /// <summary>
        /// The account is locked in offline.
        /// </summary>
        AccountLockedOffline,

        /// <summary>
        /// The password needs to be changed.
        /// </summary>
        ChangePassword,

        /// <summary>
        /// It is not possible to connect to the server. The user is working offline, but there is no cached data.
        /// </summary>
        Offline,

        /// <summary>
        /// Cannot poll the  database because a database connection couldn't be made. Either we're offline normally or the network connection went down.
        /// </summary>
        CouldNotConnectToDatabase,

        /// <summary>
        /// It's not possible to synchronise the data with the server.
        /// </summary>
        SynchronisationFailed,

        /// <summary>
        /// Unable to Get Siteid, should be very rare ( in the case of very old clients)
        /// </summary>
        SiteIdCouldNotBeRetrieved,

        /// <summary>
        /// The application has not been licensed for use with TalraLio 2000
        /// </summary>
        ApplicationNotLicensed,

        /// <summary>
        /// The application is out-of-date and cannot be used with TalraLio 2000
        /// </summary>        
        ApplicationVersionNotSupported,

        /// <summary>
        /// The client could not authenticate the server.
        /// </summary>        
        ClientSecurityError,

        /// <summary>
        /// The server could not authenticate the client.
        /// </summary>        
        ServerSecurityError,

        /// <summary>
        /// The server to which the application is connecting is not trusted by the operating system.
        /// </summary>        
        RemoteServerUntrusted,

        /// <summary>
        /// The token used to access the server is invalid.
        /// </summary>                 
        InvalidSecurityToken,

        /// <summary>
        /// Active Directory authentication requires an entry in the AD Mapping table
        /// </summary>      
        InvalidADAccount,

        /// <summary>
        /// The requested database is in use and cannot be opened as read/write
        /// </summary>
        DatabaseInUse,

        /// <summary>
        /// The requested account has been disabled and cannot be logged in to.
        /// </summary>
        AccountDisabled,

        /// <summary>
        /// The user's password has expired has has not been set.
        /// </summary>
        PasswordExpired
    }
}
