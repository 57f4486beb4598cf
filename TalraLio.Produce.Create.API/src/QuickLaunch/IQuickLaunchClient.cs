/*
 * Caller-facing quick-launch operations: list personal, global or all entries, fetch one by string
 * id, and add, update or remove entries.
 */
using System.Collections.Generic;

namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public interface IQuickLaunchClient
    {
        IEnumerable<IQuickLaunchEntry> GetPersonalEntries();
        IEnumerable<IQuickLaunchEntry> GetGlobalEntries();
        IEnumerable<IQuickLaunchEntry> GetAllEntries();
        void AddEntry(IQuickLaunchEntry newEntry);
        void RemoveEntry(string id);
        void UpdateEntry(IQuickLaunchEntry entry);
        IQuickLaunchEntry GetEntry(string id);
    }
}
