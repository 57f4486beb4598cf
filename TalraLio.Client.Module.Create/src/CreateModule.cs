/*
 * Registers the Create feature's services and views with the Unity container when Prism
 * initializes the module, then attaches three views to named regions. Prism builds the module with
 * the container and region manager and loads it after SplashModule and TaskListModule, as the
 * dependency attributes require. View models, views and per-request data objects are registered as
 * transient, so each resolve gets a fresh instance. Clients, repositories, wrappers, factories and
 * helpers are container-controlled singletons shared by every consumer. Region registration runs
 * last, after every type the views depend on has been registered.
 */
using TalraLio.Client.Common.Infrastructure.Unity;
using TalraLio.Client.Infrastructure;
using TalraLio.Client.Module.Create.Helpers;
using TalraLio.Client.Module.Create.Interfaces;
using TalraLio.Client.Module.Create.Model;
using TalraLio.Client.Module.Create.View;
using TalraLio.Client.Module.Create.ViewModel;
using TalraLio.Office.Create.Data.Config;
using TalraLio.Produce.Create.API.Document;
using TalraLio.Produce.Create.API.QuickLaunch;
using TalraLio.Produce.Create.API.DMS;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Unity.Lifetime;
using System.Diagnostics.CodeAnalysis;

namespace TalraLio.Client.Module.Create
{
    [ExcludeFromCodeCoverage]
    [Module(ModuleName = "CreateModule")]
    [ModuleDependency("SplashModule")]
    [ModuleDependency("TaskListModule")]
    public class CreateModule : IModule
    {
        /// <summary>
        /// Supplied by Prism through constructor injection and used only during Initialize and
        /// RegisterViewsToRegions.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        public CreateModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        public void Initialize()
        {
            // Transient view models mean each view instance gets its own view model, so two copies
            // of a view never share binding state.
            _container.RegisterType<IToolbarCreateViewModel, ToolbarCreateViewModel>(new TransientLifetimeManager());
            _container.RegisterView<IToolbarCreateView, ToolbarCreateView, IToolbarCreateViewModel>(new TransientLifetimeManager());

            _container.RegisterType<IRecorderTopBarViewModel, RecorderTopBarViewModel>(new TransientLifetimeManager());
            _container.RegisterView<IRecorderTopBarView, RecorderTopBarView, IRecorderTopBarViewModel>(new TransientLifetimeManager());

            _container.RegisterType<ICreatePreferencesViewModel, CreatePreferencesViewModel>(new TransientLifetimeManager());
            _container.RegisterView<ICreatePreferencesView, CreatePreferencesView, ICreatePreferencesViewModel>(new TransientLifetimeManager());

            // These singletons are created on first resolve and then reused for the container's
            // lifetime, so any state they hold is shared by all view models that depend on them.
            _container.RegisterType<IQuickLaunchClient, QuickLaunchClient>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IQuickLaunchRepository, QuickLaunchXmlRepository>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IDataConfiguration, DataConfiguration>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IDocumentService, DocumentService>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IWordWrapper, WordWrapper>(new ContainerControlledLifetimeManager());
            _container.RegisterType<ICreateAddInWrapper, CreateAddInWrapper>(new ContainerControlledLifetimeManager());
            // Unlike the services around it, IDocumentRequest is transient, so each resolve starts
            // a separate request object.
            _container.RegisterType<IDocumentRequest, DocumentRequest>(new TransientLifetimeManager());

            // Criteria, options and content objects are transient, so one caller's changes to its
            // instance don't leak into another's.
            _container.RegisterType<IAuthorSelectionCriteria, AuthorSelectionCriteria>(new TransientLifetimeManager());
            _container.RegisterType<ILaunchOptions, LaunchOptions>(new TransientLifetimeManager());
            _container.RegisterType<IProfilingOptions, ProfilingOptions>(new TransientLifetimeManager());
            _container.RegisterType<ITemplateSelectionCriteria, TemplateSelectionCriteria>(new TransientLifetimeManager());
            _container.RegisterType<IDocumentContent, DocumentContent>(new TransientLifetimeManager());
            _container.RegisterType<IBeginTypingHereContent, BeginTypingHereContent>(new TransientLifetimeManager());

            _container.RegisterType<IDMSDataFactory, DMSDataFactory>(new ContainerControlledLifetimeManager());

            _container.RegisterType<IDelayDataProvider, DelayDataProvider>(new ContainerControlledLifetimeManager());

            _container.RegisterType<IDropDownButtonItem, DropDownButtonItem>(new TransientLifetimeManager());
            _container.RegisterType<IDropDownLabelItem, DropDownLabelItem>(new TransientLifetimeManager());
            // Both helpers are singletons, so CreatePreferencesViewModel and any other consumer
            // read and write the same settings and profiling state.
            _container.RegisterType<IHubProfilingHelper, DefaultHubProfilingHelper>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IUserSettingsHelper, UserSettingsHelper>(new ContainerControlledLifetimeManager());

            // Runs after all registrations because the views placed in regions take their view
            // model interfaces in their constructors.
            RegisterViewsToRegions();
        }

        /// <summary>
        /// With Prism view discovery, each view type is resolved through the container and added
        /// when its region is created. The ViewSortHint on each view class orders it among the
        /// other views in that region.
        /// </summary>
        private void RegisterViewsToRegions()
        {
            _regionManager.RegisterViewWithRegion(RegionNames.ToolBarRegion, typeof(ToolbarCreateView));
            _regionManager.RegisterViewWithRegion(RecorderRegionNames.ExtendedToolBarRegion, typeof(RecorderTopBarView));
            _regionManager.RegisterViewWithRegion(Client.Common.Infrastructure.SettingsRegionNames.PreferencesRegion, typeof(CreatePreferencesView));
        }
    }
}
