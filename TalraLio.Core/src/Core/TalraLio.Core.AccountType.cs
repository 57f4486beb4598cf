using System;

namespace TalraLio.Core
{
    /// <summary>
    /// Because TalraLio is 0, a flag test with HasFlag(TalraLio) is always true; compare for
    /// equality instead.
    /// </summary>
    [Flags]
    public enum AccountType
    {
        TalraLio = 0,
        Mobile
    }
}
