/*
 * Carries a schedule's guid and its XML definition as strings.
 */
using System.Runtime.Serialization;

namespace TalraLio.WcfServices
{
    [DataContract]
    public class ScheduledTaskData
    {
        [DataMember]
        public string scheduleGuid;

        [DataMember]
        public string scheduleXml;
    }
}
