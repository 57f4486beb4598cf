/*
 * Serializable record of a user awaiting deletion: the user, when the pending state was set and
 * how many dictations are still outstanding. The three-argument constructor copies its arguments;
 * the parameterless one leaves them at their defaults.
 */
using System;
using System.Runtime.Serialization;

namespace TalraLio.Core.ActiveDirectory
{
    [DataContract]
    public class PendingDeletion
    {
        public PendingDeletion() { }

        public PendingDeletion(TalraLioUser user, DateTime dateWhenSetToPendingDeletion, int outstandingDictationCount)
        {
            User = user;
            DateWhenSetToPendingDeletion = dateWhenSetToPendingDeletion;
            OutstandingDictationCount = outstandingDictationCount;
        }

        [DataMember]
        public TalraLioUser User { get; set; }

        [DataMember]
        public DateTime DateWhenSetToPendingDeletion { get; set; }

        [DataMember]
        public int OutstandingDictationCount { get; set; }
    }
}
