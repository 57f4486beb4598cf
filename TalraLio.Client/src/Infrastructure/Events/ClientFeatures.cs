using System;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Features of the client that can be switched off.
    /// </summary>
    [Flags]
    public enum ClientFeatures
    {
        None = 0,
        NowTaskCreation = 1
    }
}
