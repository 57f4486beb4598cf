/*
 * Transfers a company's identifier and display name as two strings.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class CompanyData
    {
        [DataMember]
        public string CompanyID;

        [DataMember]
        public string CompanyName;
    }
}
