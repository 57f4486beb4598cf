/*
 * Serializable record of one action carried out under an AD job: the action, its job, the user
 * concerned, a numeric status and any error text. Every property is a data member, so all six
 * travel through data-contract serialization. The two constructors either leave them at their
 * defaults or copy six arguments across unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class AdActionData
    {

        #region PublicProperties

        [DataMember]
        public Guid ActionGuid { get; set; }

        [DataMember]
        public Guid AdJobGuid { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Username { get; set; }

        /// <summary>
        /// Status is a bare int; nothing here limits or interprets its values.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string ErrorText { get; set; }

        #endregion

        #region PublicMethods

        /// <summary>
        /// Leaves both Guids empty, the strings null and Status at zero.
        /// </summary>
        public AdActionData()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="actionGuid">Action.Guid</param>
        /// <param name="adJobGuid">AD_Job.Guid</param>
        /// <param name="name">Action.Name</param>
        /// <param name="username">User.DisplayName (username)</param>
        /// <param name="status"></param>
        /// <param name="errorText"></param>
        public AdActionData(Guid actionGuid,
                              Guid adJobGuid,
                              string name,
                              string username,
                              int status,
                              string errorText)
        {
            ActionGuid = actionGuid;
            AdJobGuid = adJobGuid;
            Name = name;
            Username = username;
            Status = status;
            ErrorText = errorText;
        }
        #endregion
    }
}
