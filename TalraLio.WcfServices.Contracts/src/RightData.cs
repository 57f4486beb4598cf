/*
 * Names one right by guid and display name.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class RightData
    {
        [DataMember]
        public string guid;

        [DataMember]
        public string name;
    }
}
