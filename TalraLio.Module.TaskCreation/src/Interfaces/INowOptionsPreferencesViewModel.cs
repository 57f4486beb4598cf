/*
 * Settings content for Now options, exposing whether persisting the author is allowed and whether
 * it is enabled.
 */
using TalraLio.Client.Common.Infrastructure.Interfaces;
using Microsoft.Practices.Prism.Mvvm;
using TalraLio.Client.API;
using TalraLio.Client.Infrastructure;
using TalraLio.Client.Models;

namespace TalraLio.Module.TaskCreation.Interfaces
{
    public interface INowOptionsPreferencesViewModel : ISettingsContentViewModel
    {
        bool IsPersistAuthorAllowed { get; set; }

        bool IsPersistedAuthorEnabled { get; set; }
    }
}
