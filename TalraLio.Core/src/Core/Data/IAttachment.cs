/*
 * Read-only attachment record, linked to its task by TaskGuid.
 */
using System;

namespace TalraLio.Core.Data
{
    public interface IAttachment
    {
        Guid Guid { get; }
        Guid TaskGuid { get; }

        string Name { get; }

        int Type { get; }

        DateTime Modified { get; }
    }
}
