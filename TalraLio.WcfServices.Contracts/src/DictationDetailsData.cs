/*
 * Bundles the lookup data a dictation form needs: a list of PriorityData and a string-to-string
 * dictionary of destinations.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class DictationDetailsData
    {
        [DataMember]
        public List<PriorityData> priorities;

        [DataMember]
        public Dictionary<String, String> destinations;
    }
}
