/*
 * Describes one administrator entry by guid, name, description and department, as plain strings in
 * a data contract.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class AdminData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;

        [DataMember]
        public string description;

        [DataMember]
        public string department;
    }
}
