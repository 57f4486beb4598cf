using System;
using System.Windows;
using TalraLio.Client.AddIns.Profiling.Contract;
using TalraLio.Client.AddIns.Profiling.Host.Interfaces;
using TalraLio.Client.AddIns.Profiling.HostView;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Interaction;

namespace TalraLio.Client.AddIns.Profiling.Host.Wrappers
{
    /// <summary>
    /// Adapts a loaded add-in host view to the IProfilingAddIn interface the client uses.
    /// Properties and lifecycle calls pass straight through. The only extra work is in Activate,
    /// which wraps the client's data provider in a ProfilingDataProviderHost along with the
    /// notification and settings services, so the add-in sees only host-view interfaces.
    /// </summary>
    internal class ProfileAddInWrapper : IProfilingAddIn
    {
        private readonly IProfilingAddInHostView _profilingAddInHostView;
        private readonly INotificationService _notificationService;
        private readonly IUserSettingsService _userSettingsService;


        public ProfileAddInWrapper(IProfilingAddInHostView profilingAddInHostView, 
            INotificationService notificationService,
            IUserSettingsService userSettingsService)
        {
            _profilingAddInHostView = profilingAddInHostView;
            _notificationService = notificationService;
            _userSettingsService = userSettingsService;
        }
        /// <summary>
        /// Read live from the add-in view on each access; nothing is cached in this wrapper.
        /// </summary>
        public FrameworkElement UserControl => _profilingAddInHostView.UserControl;
        public Guid Id => _profilingAddInHostView.Id;
        public string Name => _profilingAddInHostView.Name;
        public string Description => _profilingAddInHostView.Description;
         
        /// <summary>
        /// Every call builds a new ProfilingDataProviderHost, so an add-in activated twice gets two
        /// separate provider hosts over whatever provider each call passes.
        /// </summary>
        public void Activate(IProfilingDataProvider profilingDataProvider)
        {
            _profilingAddInHostView.Activate(new ProfilingDataProviderHost(profilingDataProvider, _notificationService, _userSettingsService));
        }

        /// <summary>
        /// Returns the add-in's own validation result unchanged.
        /// </summary>
        public bool Validate()
        {
            return _profilingAddInHostView.Validate();
        }

        public void Deactivate()
        {
            _profilingAddInHostView.Deactivate();
        }

        /// <summary>
        /// Pass-through; this wrapper holds no resources of its own, so it has nothing to release.
        /// </summary>
        public void Close()
        {
            _profilingAddInHostView.Close();

        }

        /// <summary>
        /// The title text comes entirely from the add-in view.
        /// </summary>
        public string GenerateTitle() => _profilingAddInHostView.GenerateTitle();

    }
}
