/*
 * Data contract for one claim, held as a type and value string pair.
 */
using System.Runtime.Serialization;

namespace TalraLio.Core.WCF.DataTypes.Security
{
    [DataContract]
    public class BHSecurityClaim
    {
        [DataMember]
        public string type;

        [DataMember]
        public string value;
    }
}
