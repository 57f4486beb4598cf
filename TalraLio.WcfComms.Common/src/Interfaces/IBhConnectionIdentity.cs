using System;

namespace TalraLio.WcfComms.Common.Interfaces
{
    /// <summary>
    /// Provides request access to the validated user identity.
    /// </summary>
    public interface IBhConnectionIdentity
    {
        /// <summary>
        /// The guid of the currently logged on user.
        /// </summary>
        Guid UserGuid { get; }
    }
}
