/*
 * Object identified by a single GUID.
 */
using System;

namespace TalraLio.Core.Data
{
    public interface IDataObject
    {
        Guid ObjectGuid { get; }
    }
}
