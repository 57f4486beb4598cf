/*
 * Two serializable shapes: AdUser, a User with a common name, template and department names and an
 * int status, and UserAction, which pairs an Action with the TalraLioUser it applies to.
 */
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class AdUser : User 
    {
        #region Properties

        [DataMember]
        public string CommonName { get; set; }
        [DataMember]
        public string TemplateName { get; set; }

        [DataMember]
        public string DepartmentName { get; set; }

        [DataMember]
        public int Status { get; set; }

        #endregion

        public AdUser()
        {
            
        }
    }

    [DataContract]
    public class UserAction
    {
        [DataMember]
        public Action Action { get; set; }
        [DataMember]
        public TalraLioUser User { get; set; }
    }
}
