/*
 * Serializable record of one AD job: its Guid, a description, an int status and a date, all data
 * members. The four-argument constructor copies its arguments unchanged; the parameterless one
 * leaves defaults such as an empty Guid and DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class AdJobData
    {
        [DataMember]
        public Guid Guid { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public DateTime Date { get; set; }

        #region PublicMethods

        public AdJobData()
        {
        }

        public AdJobData(Guid guid, string description, int status, DateTime date)
        {
            Guid = guid;
            Description = description;
            Status = status;
            Date = date;
        }

        #endregion
    }
}
