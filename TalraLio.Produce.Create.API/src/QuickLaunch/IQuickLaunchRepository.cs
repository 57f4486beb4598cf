/*
 * Storage contract for quick-launch entries. It can enumerate all entries, add and update them,
 * and remove or fetch one by string id.
 */
using System.Collections.Generic;

namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public interface IQuickLaunchRepository
    {
        IEnumerable<IQuickLaunchEntry> Entries { get; }
        void Add(IQuickLaunchEntry newEntry);
        void Remove(string id);
        void Update(IQuickLaunchEntry entry);
        IQuickLaunchEntry GetEntryById(string id);
    }
}
