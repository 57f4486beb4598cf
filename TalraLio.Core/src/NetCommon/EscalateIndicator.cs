namespace TalraLio.NetCommon
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Indicates whether an escalation is imminent or has occurred.
    /// </summary>
    [DataContract]
    public enum EscalateIndicator
    {
        /// <summary>
        /// EnumMember lets these values cross a data contract boundary; members without it would
        /// fail to serialize.
        /// </summary>
        [EnumMember]
        None = 0,
        [EnumMember]
        Imminent = 1,
        [EnumMember]
        Occurred = 2
    }
}
