using System;

namespace TalraLio.Client.Infrastructure.Events
{
    /// <summary>
    /// Sides of a window whose panels hide together.
    /// </summary>
    [Flags]
    public enum PanelSidesFlags
    {
        Left = 1
    }
}
