/*
 * Data contract that reports whether a token was valid, along with its claims as BHSecurityClaim
 * items.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TalraLio.Core.WCF.DataTypes.Security
{
    [DataContract]
    public class BHSecurityTokenValidationResult
    {
        [DataMember]
        public bool valid;

        [DataMember]
        public List<BHSecurityClaim> claims;
    }
}
