/*
 * Carries a full user record for WCF transfer: identity, names, logon and telephony credentials,
 * lock and feature flags, user type, and related lists of folders, groups and e-mail addresses.
 * Members marked IsRequired = false may be absent from older messages, in which case they keep
 * their defaults.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class UserData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public int type;

        [DataMember]
        public string departmentName;

        [DataMember]
        public List<FolderData> foldersCanSee;

        [DataMember]
        public string firstName;

        [DataMember]
        public string lastName;

        [DataMember]
        public string initials;

        [DataMember]
        public string logonName;

        /// <summary>
        /// Credentials travel as plain strings in this contract, alongside telephonyPIN and
        /// mobilePassword further down.
        /// </summary>
        [DataMember]
        public string password;

        [DataMember]
        public string telephonyID;

        [DataMember]
        public string telephonyPIN;

        [DataMember]
        public bool accountLocked;

        [DataMember]
        public bool mobileEnabled;

        [DataMember]
        public string mobilePassword;

        [DataMember]
        public string templateName;

        [DataMember]
        public TalraLioUserType userType;

        /// <summary>
        /// FolderData is reused for secretaries, works-for and views, and its folderIsUser flag
        /// marks entries that stand for users.
        /// </summary>
        [DataMember]
        public List<FolderData> secretariesList;

        [DataMember]
        public List<FolderData> worksForList;

        [DataMember]
        public List<FolderData> viewsList;

        [DataMember]
        public List<GroupData> groupMembership;

        [DataMember]
        public List<EmailData> emailAddressList;

        /// <summary>
        /// When these elements are absent, the serializer leaves false, zero or null, since no
        /// constructor or initializer runs.
        /// </summary>
        [DataMember(IsRequired = false)]
        public bool talralioUserAccountLocked;

        [DataMember(IsRequired = false)]
        public int talralioUserState;

        [DataMember(IsRequired = false)]
        public bool tabletEnabled;

        [DataMember]
        public string JobTitle;

        [DataMember(IsRequired = false)]
        public string officeGuid;

        [DataMember(IsRequired = false)]
        public bool isExternalUser;

        /// <summary>
        /// An integer identifier sent alongside the string guid.
        /// </summary>
        [DataMember]
        public int userID;
    }
}
