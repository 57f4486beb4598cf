/*
 * Carries one action of a job across the WCF boundary, with its owning job guid, status code, XML
 * contents and any error text, as a data contract.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class ActionData
    {
        [DataMember]
        public string jobGuid;
   
        [DataMember]
        public string actionGuid;

        [DataMember]
        public string name;

        [DataMember]
        public int status;

        [DataMember]
        public string xmlContents;

        [DataMember]
        public string errorText;
    }
}
