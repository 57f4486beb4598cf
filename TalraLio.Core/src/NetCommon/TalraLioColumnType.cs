using System.Collections.Generic;

namespace TalraLio.NetCommon
{
    /// <summary>
    /// Enumerates the kinds of column types that support files in TalraLio Explorer List View Controls.
    /// </summary>
    public enum TalraLioColumnType
    {
        /// <summary>
        /// IconType is 0 and TextType is 1; EnumeratedType is pinned to 3, so no member has the
        /// value 2, and the members after it run on from 4.
        /// </summary>
        IconType,
        TextType,
        EnumeratedType = 3,
        DateTimeType,
        Filename,
        Numeric,
        LocalFilename,
        TextId,
        DateType
    }
}
