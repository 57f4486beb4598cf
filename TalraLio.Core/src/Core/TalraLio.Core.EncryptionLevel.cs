using System;

namespace TalraLio.Core
{
    /// <summary>
    /// None is 0 and Audio is bit 1, so any future level should take the next power of two.
    /// </summary>
    [Flags]
    public enum EncryptionLevel
    {
        None = 0,
        Audio = 1
    }
}
