using System.Diagnostics.CodeAnalysis;
using TalraLio.Client.Common.Infrastructure.Helpers.Email;
using Microsoft.Practices.Prism.Modularity;
using Unity;
using Unity.Lifetime;

namespace TalraLio.Client.Module.Outlook
{
    // dependency determines the correct loading order of modules
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed.")]
    [Microsoft.Practices.Prism.Modularity.Module(ModuleName = "OutlookModule")]
    [ModuleDependency("ProfilingModule")]
    public class OutlookModule : IModule
    {
        // **NOTE**
        // The Unity container is responsible for resolving the dependencies you have defined in your concrete types. 
        // There are several ways to inject this, the most common being constructor injection which is used below.
        private readonly IUnityContainer _unityContainer;

        /// <summary>
        /// Prism builds the module through Unity, which supplies the container it registers into.
        /// </summary>
        public OutlookModule(IUnityContainer unityContainer)
        {
            _unityContainer = unityContainer;
        }

        /// <summary>
        /// Called by Prism once the ProfilingModule dependency has loaded; it only registers types
        /// and starts nothing.
        /// </summary>
        public void Initialize()
        {
            RegisterTypes();
        }

        private void RegisterTypes()
        {
            // Both registrations are transient, so every resolve builds a fresh wrapper and
            // service; nothing here holds an Outlook instance across calls.
            _unityContainer.RegisterType<IOutlookWrapper, OutlookWrapper>(new TransientLifetimeManager());
            _unityContainer.RegisterType<IEmailService, OutlookService>(new TransientLifetimeManager());
        }
    }
}
