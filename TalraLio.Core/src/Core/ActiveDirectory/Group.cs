/*
 * Serializable directory-group data. ADGroup carries the group's object GUID, name and
 * distinguished name plus nullable company and mapping fields, and ADGroupAction pairs one Action
 * with one ADGroup.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class ADGroup 
    {
        #region Properties

        [DataMember]
        public Guid ObjectGuid { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string DistinguishedName { get; set; }
        [DataMember]
        public Guid? CompanyGuid { get; set; }
        /// <summary>
        /// MappedType is a nullable byte; nothing here defines its values.
        /// </summary>
        [DataMember]
        public byte? MappedType { get; set; }
        [DataMember]
        public Guid? MappedGuid { get; set; }
        [DataMember]
        public string MappedValue { get; set; }

        #endregion

        #region Public methods

        public ADGroup()
        {
        }


        #endregion
    }

    [DataContract]
    public class ADGroupAction 
    {

        #region Properties
        [DataMember]
        public Action Action { get; set; }

        [DataMember]
        public ADGroup AdGroup { get; set; }

        #endregion
    }

}
