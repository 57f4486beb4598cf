/*
 * Hosts the profiling add-ins on top of the shared AddInHost base. Each loaded add-in host view is
 * wrapped in a ProfileAddInWrapper, and the notification and user settings services are handed
 * down. That way the data provider and task adapters the add-in later reaches can raise notices
 * and read or store the do-not-show setting. Unity builds the host through the constructor marked
 * as its injection constructor. The other constructor takes every base dependency explicitly.
 */
using TalraLio.Client.AddIns.Common;
using TalraLio.Client.AddIns.Common.Wrappers;
using TalraLio.Client.AddIns.Profiling.Host.Interfaces;
using TalraLio.Client.AddIns.Profiling.Host.Wrappers;
using TalraLio.Client.AddIns.Profiling.HostView;
using TalraLio.Client.API;
using TalraLio.Client.API.Services.Interfaces;
using TalraLio.Client.Common.Infrastructure.Interaction;
using Unity;

namespace TalraLio.Client.AddIns.Profiling.Host
{
    public class ProfilingAddInHost : AddInHost<IProfilingAddInHostView, IProfilingAddIn>, IProfilingAddInHost
    {

        private readonly INotificationService _notificationService;
        private readonly IUserSettingsService _userSettingsService;

        /// <summary>
        /// Unity uses this constructor; the base receives only the logger and supplies its other
        /// dependencies itself.
        /// </summary>
        [InjectionConstructor]
        public ProfilingAddInHost(ILoggerService logger, INotificationService notificationService, IUserSettingsService userSettingsService)
            : base(logger)
        {
            _notificationService = notificationService;
            _userSettingsService = userSettingsService;
        }

        /// <summary>
        /// Passes the add-in store, application info and exception handler to the base explicitly
        /// instead of leaving them to the base's own setup.
        /// </summary>
        public ProfilingAddInHost(IAddInStore addInStore, IApplicationInfo applicationInfo, IAddInExceptionHandler exceptionHandler,
            ILoggerService logger, INotificationService notificationService, IUserSettingsService userSettingsService)
            : base(addInStore, applicationInfo, exceptionHandler, logger)
        {
            _notificationService = notificationService;
            _userSettingsService = userSettingsService;
        }


        protected override string AddInsPath => "Profiling";

        /// <summary>
        /// Each wrapper gets the same two services, which ProfileAddInWrapper passes into each
        /// ProfilingDataProviderHost it creates on Activate.
        /// </summary>
        protected override IProfilingAddIn WrapAddIn(IProfilingAddInHostView addinHost)
        {
            return new ProfileAddInWrapper(addinHost, _notificationService, _userSettingsService);
        }
    }
}
