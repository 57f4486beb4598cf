using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace TalraLio.Core
{
    /// <summary>
    /// Sent with service calls to identify the caller and their locale.
    /// </summary>
    [DataContract]
    public class IdentityToken
    {
        /// <summary>
        /// ID of the Person configured in the database
        /// </summary>
        [DataMember]
        public string UserIdentity;

        /// <summary>
        /// Credential provided by the user (hashed password string, a windows authentication token etc). 
        /// </summary>
        [DataMember]
        public string Credential;

        /// <summary>
        /// The language identifier code of the user (ie 1030 for Danish)
        /// </summary>
        [DataMember]
        public int UserLocale;

        /// <summary>
        /// The currently configured timezone offset for the user.
        /// </summary>
        [DataMember]
        public int UserTimeZoneOffset;

        /// <summary>
        /// enum which determines the Authentication Type used for this identity token
        /// </summary>
        [DataMember]
        public AuthenticationType AuthenticationType;
    }
}
