using System;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Defines the externalTask types
    /// </summary>
    [Serializable()  ]
    public enum ExternalType
    {        
        /// <summary>
        /// Zero is Undefined, so an unset value is distinguishable from Task.
        /// </summary>
        Undefined = 0,
        Task = 1,
        Email = 2

    }
}
