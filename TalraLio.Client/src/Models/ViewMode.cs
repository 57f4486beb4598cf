using System;

namespace TalraLio.Client.Models
{
    /// <summary>
    /// How a task is open: read-only, in proofing (its recognised text is being corrected), both or
    /// neither.
    /// </summary>
    [Flags]
    public enum ViewMode
    {
        None = 0,
        ReadOnly = 1,
        Proofing = 2
    }
}
