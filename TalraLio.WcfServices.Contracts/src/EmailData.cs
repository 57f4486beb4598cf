/*
 * Pairs an e-mail address with a flag recording its synchronised state.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class EmailData
    {
        [DataMember]
        public string emailAddress;

        [DataMember]
        public bool synchronised;
    }
}
