/*
 * Passes every operation straight to the repository it was given. The global and personal lists
 * are the repository's entries filtered by IsPersonal, so every entry appears in exactly one of
 * the two.
 */
using System.Collections.Generic;
using System.Linq;

namespace TalraLio.Produce.Create.API.QuickLaunch
{
    public class QuickLaunchClient : IQuickLaunchClient
    {
        #region Class Attributes

        private IQuickLaunchRepository _repository; 

        #endregion

        #region Construction/Setup/Teardown

        public QuickLaunchClient(IQuickLaunchRepository repository)
        {
            // Not checked for null; a null repository fails on first use.
            _repository = repository;
        }

        #endregion

        #region Implementation of IQuickLaunchClient

        public void AddEntry(IQuickLaunchEntry newEntry)
        {
            _repository.Add(newEntry);
        }

        public IEnumerable<IQuickLaunchEntry> GetAllEntries()
        {
            return _repository.Entries;
        }

        public IEnumerable<IQuickLaunchEntry> GetGlobalEntries()
        {
            // Where is deferred, so each enumeration reads the repository's Entries again.
            return _repository.Entries.Where(entry => !entry.IsPersonal);
        }

        public IEnumerable<IQuickLaunchEntry> GetPersonalEntries()
        {
            return _repository.Entries.Where(entry => entry.IsPersonal);
        }

        public void RemoveEntry(string id)
        {
            _repository.Remove(id);
        }

        public IQuickLaunchEntry GetEntry(string id)
        {
            return _repository.GetEntryById(id);
        }

        public void UpdateEntry(IQuickLaunchEntry entry)
        {
            _repository.Update(entry);
        }

        #endregion
    }
}
