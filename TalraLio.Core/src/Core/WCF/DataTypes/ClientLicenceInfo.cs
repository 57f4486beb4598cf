/*
 * Data contract that carries licence details over WCF: company, location, edition text and three
 * nullable day counts, one for each kind of expiry.
 */
using System.Runtime.Serialization;

namespace TalraLio.Core.WCF.DataTypes
{
    [DataContract]
    public class ClientLicenceInfo
    {
        [DataMember]
        public string Company;
        [DataMember]
        public string Location;
        [DataMember]
        public string EditionText;
        /// <summary>
        /// Nullable, so a count can be left unset.
        /// </summary>
        [DataMember]
        public int? NumberOfDaysUntilExpiry;
        [DataMember]
        public int? NumberOfDaysUntilSrExpiry;
        [DataMember]
        public int? NumberOfDaysUntilMModalExpiry;
    }
}
