/*
 * Sets up the task creation feature as a Prism module: it fills the shared Unity container with
 * its views, view models, services and helpers, then ties view types to named UI regions. Prism
 * calls Initialize, which registers the application's Dispatcher when one exists and three
 * helpers, then runs the view, other-type and region steps in that order. Order matters because
 * RegisterOtherTypes resolves IClientApplication and INowTaskManager partway through, so whatever
 * those need must already be registered by then. ContainerControlledLifetimeManager gives one
 * shared instance per container; TransientLifetimeManager builds a new object on every resolve.
 */
using TalraLio.Client.API;
using TalraLio.Client.Common.Infrastructure;
using TalraLio.Client.Common.Infrastructure.Forms;
using TalraLio.Client.Common.Infrastructure.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction;
using TalraLio.Client.Common.Infrastructure.Interaction.Helpers;
using TalraLio.Client.Common.Infrastructure.Interaction.Models;
using TalraLio.Client.Common.Infrastructure.Interaction.Views;
using TalraLio.Client.Common.Infrastructure.Interfaces;
using TalraLio.Client.Common.Infrastructure.Unity;
using TalraLio.Common.Threading;
using TalraLio.Client.Common.UI.AttachmentsIconHelper;
using TalraLio.Client.Common.UI.DatePicker;
using TalraLio.Client.Common.UI.DatePicker.Interfaces;
using TalraLio.Client.Common.UI.DatePicker.ViewModel;
using TalraLio.Client.Forms;
using TalraLio.Client.Forms.DataProviders;
using TalraLio.Client.Forms.DataProviders.Factories.FieldDataProvider;
using TalraLio.Client.Forms.DataProviders.Interfaces;
using TalraLio.Client.Forms.Factory;
using TalraLio.Client.Forms.Factory.Deadline;
using TalraLio.Client.Forms.Factory.Interfaces;
using TalraLio.Client.Forms.Helpers;
using TalraLio.Client.Forms.Helpers.Deadline;
using TalraLio.Client.Forms.Interfaces;
using TalraLio.Client.Forms.Updater;
using TalraLio.Client.Forms.Validation;
using TalraLio.Client.Infrastructure;
using TalraLio.Client.Infrastructure.Commands;
using TalraLio.Client.Infrastructure.Factories;
using TalraLio.Client.Infrastructure.Helpers;
using TalraLio.Client.Models.Helpers;
using TalraLio.Common;
using TalraLio.Common.Presentation;
using TalraLio.Core;
using TalraLio.Core.Wrappers;
using TalraLio.Module.TaskCreation.Business;
using TalraLio.Module.TaskCreation.Context;
using TalraLio.Module.TaskCreation.Interfaces;
using TalraLio.Module.TaskCreation.PageControl;
using TalraLio.Module.TaskCreation.PageControl.View;
using TalraLio.Module.TaskCreation.Pages.View;
using TalraLio.Module.TaskCreation.Pages.ViewModel;
using TalraLio.Module.TaskCreation.View;
using TalraLio.Module.TaskCreation.ViewModel;
using TalraLio.Now.Infrastructure;
using TalraLio.Now.Infrastructure.Dialogs;
using TalraLio.Now.Infrastructure.Dialogs.Factories;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.Regions;
using Unity;
using Unity.Lifetime;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Threading;
using TalraLio.Client.UI.TaskCreation.Helpers;
using TalraLio.Core.Wrappers.IO;
using TalraLio.Now.Infrastructure.Dialogs.Interfaces;
using System.Threading.Tasks;

namespace TalraLio.Module.TaskCreation
{
    /// <summary>
    /// Prism's module catalog loads the module named SplashModule before this one, so registrations
    /// made there are available when Initialize runs.
    /// </summary>
    [ExcludeFromCodeCoverage]
    [Module(ModuleName = "TaskCreationModule")]
    [ModuleDependency("SplashModule")]
    public class TaskCreationModule : IModule
    {
        /// <summary>
        /// Container shared by every registration step; each mapping added here is visible to the
        /// whole application that uses this container.
        /// </summary>
        private readonly IUnityContainer _unityContainer;
        /// <summary>
        /// Holds the region-to-view mappings added in RegisterViewRegions and, for the Hub
        /// application, in RegisterNowOptionPreferencesViewModelForHub.
        /// </summary>
        private readonly IRegionViewRegistry _regionViewRegistry;

        /// <summary>
        /// Both arguments are supplied when the module is built; a null one throws
        /// ArgumentNullException here, so no later method has to check the fields.
        /// </summary>
        public TaskCreationModule ( IUnityContainer unityContainer, IRegionViewRegistry regionViewRegistry )
        {
            if ( unityContainer == null )
            {
                throw new ArgumentNullException( "unityContainer" );
            }

            if ( regionViewRegistry == null )
            {
                throw new ArgumentNullException( "regionViewRegistry" );
            }

            _unityContainer = unityContainer;
            _regionViewRegistry = regionViewRegistry;
        }

        /// <summary>
        /// Runs once after the module is loaded; the three private steps below depend on the
        /// helpers registered first.
        /// </summary>
        public void Initialize ( )
        {
            // Application.Current is null when no WPF Application exists, for example when the
            // module runs outside the desktop host; the Dispatcher registration is then skipped.
            if ( Application.Current != null && Application.Current.Dispatcher != null )
            {
                // A container-controlled instance, so every type that takes a Dispatcher gets the
                // same UI-thread dispatcher object.
                _unityContainer.RegisterInstance<Dispatcher>( Application.Current.Dispatcher, new ContainerControlledLifetimeManager() );
            }

            _unityContainer.RegisterType<IApplicationDispatcherWrapper, ApplicationDispatcherWrapper>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IGlobalCloseCommandProxy, GlobalClientCommandsProxy>( new TransientLifetimeManager() );
            // Shared: every consumer of IMultipleChoiceFieldViewModelManager works with one
            // manager instance for the life of the container.
            _unityContainer.RegisterType<IMultipleChoiceFieldViewModelManager, MultipleChoiceFieldViewModelManager>( new ContainerControlledLifetimeManager() );

            // Views and view models come first, then services, then regions; the regions step only
            // records types, so nothing is built before the registrations it needs.
            RegisterAndBindViewAndViewModel();
            RegisterOtherTypes();
            RegisterViewRegions();
        }

        private void RegisterAndBindViewAndViewModel ( )
        {
            // Prism's RegisterTypeIfMissing leaves an existing mapping for the interface in place;
            // the last argument asks for a singleton, so the factory is per-resolve while the two
            // deadline types are shared.
            _unityContainer.RegisterTypeIfMissing( typeof( ITaskViewModelFactory ), typeof( TaskViewModelFactory ), false );
            _unityContainer.RegisterTypeIfMissing( typeof( IDeadlineStateViewModelBuilder ), typeof( DeadlineStateViewModelBuilder ), true );
            _unityContainer.RegisterTypeIfMissing( typeof( IDeadlineManagementWorkerFactory ), typeof( DeadlineManagementWorkerFactory ), true );
            
            // The window view model and view are both container-controlled, so every resolve
            // returns the same task window and the same view model behind it.
            _unityContainer.RegisterType<ITaskWindowViewModel, TaskWindowViewModel>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<ITaskWindowView, TaskWindowView>( new ContainerControlledLifetimeManager() );
            // Page view models and the concrete page views are transient, so each page built gets
            // a fresh view and view model; the views are registered by class because they have no
            // interface mapping.
            _unityContainer.RegisterType<IFormPageViewModel, FormPageViewModel>( new TransientLifetimeManager() );

            _unityContainer.RegisterType<FormPageView>( new TransientLifetimeManager() );

            _unityContainer.RegisterType<ITaskDetailsPageViewModel, TaskDetailsPageViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<TaskDetailsPageView>( new TransientLifetimeManager() );

            _unityContainer.RegisterType<IOpenTaskPageViewModel, OpenTaskPageViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<OpenTaskPageView>( new TransientLifetimeManager() );

            // The page control view model is shared while its view is transient, so every
            // PageControlView that is created works against the one view model instance.
            _unityContainer.RegisterType<IPageControlViewModel, PageControlViewModel>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterView<IPageControlView, PageControlView, IPageControlViewModel>( new TransientLifetimeManager() );

            _unityContainer.RegisterType<INowToolbarViewModel, NowToolbarViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterView<INowToolbarView, NowToolbarView, INowToolbarViewModel>( new TransientLifetimeManager() );

            _unityContainer.RegisterType<IManageFormTemplatesSettingsNavigationViewModel, ManageFormTemplatesSettingsNavigationViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IManageFormTemplatesSettingsViewModel, ManageFormTemplatesSettingsViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterView<IManageFormTemplatesSettingsNavigationView, ManageFormTemplatesSettingsNavigationView, IManageFormTemplatesSettingsNavigationViewModel>( new TransientLifetimeManager() );
            // A named mapping from object using the type's full name, the key under which Prism
            // region navigation looks up a view; with no lifetime manager given, Unity builds a
            // new view on each lookup.
            _unityContainer.RegisterType<object, ManageFormTemplatesSettingsView>( typeof( ManageFormTemplatesSettingsView ).FullName );

            _unityContainer.RegisterType<IDeadlineMissedDialogViewModel, DeadlineMissedDialogViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterView<IDeadlineMissedReasonDialog, DeadlineMissedReasonDialog, IDeadlineMissedDialogViewModel>( new TransientLifetimeManager() );
            // Same named-object pattern as the settings view, so the dialog can be looked up by
            // its full type name.
            _unityContainer.RegisterType<object, DeadlineMissedReasonDialog>( typeof( DeadlineMissedReasonDialog ).FullName );

            _unityContainer.RegisterType<IPasswordInputNotification, PasswordInputNotification>( new TransientLifetimeManager() );
            // The password views follow the same pattern, each looked up as object under its own
            // full type name.
            _unityContainer.RegisterType<object, InnerPasswordView>( typeof( InnerPasswordView ).FullName );
            _unityContainer.RegisterType<object, PasswordWindow>( typeof( PasswordWindow ).FullName );
        }

        private void RegisterOtherTypes ( )
        {
            // Registers the format helper only when no mapping exists yet, so one made earlier,
            // for instance by a module loaded before this one, is kept.
            if ( !_unityContainer.IsRegistered<ITaskPropertiesFormatHelper>() )
            {
                _unityContainer.RegisterType<ITaskPropertiesFormatHelper, TaskPropertiesFormatHelper>( new TransientLifetimeManager() );
            }

            // Transient, so each consumer gets its own provider rather than sharing one.
            _unityContainer.RegisterType<ICancellationTokenProvider, CancellationTokenProvider>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFieldBuilder, FieldBuilder>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFormDataProvider, FormDataProvider>( new TransientLifetimeManager() );

            // Written with full type names because the UserSearch namespaces are not imported
            // above; both types are rebuilt on each resolve.
            _unityContainer.RegisterType<TalraLio.Client.Common.UI.UserSearch.Interfaces.IUserSearch, TalraLio.Client.Common.UI.UserSearch.UserSearch>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<TalraLio.Client.Common.UI.UserSearch.Interfaces.ISearchViewModel, TalraLio.Client.Common.UI.UserSearch.ViewModel.AuthorSearchViewModel>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IDateTimeWrapper, DateTimeWrapper>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IDatePicker, DatePicker>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IDatePickerViewModel, DatePickerViewModel>( new TransientLifetimeManager() );

            // An unnamed IDataProvider mapping; a later unnamed registration of the same interface
            // would replace it.
            _unityContainer.RegisterType<IDataProvider, WorkTypeDataProvider>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<ICustomAttributeProvider, CustomAttributeProvider>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFormFactory, FormFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IProfilingFieldUpdater, ProfilingFieldUpdater>( new TransientLifetimeManager() );
            // Captures the scheduler current on the thread running Initialize and registers it as
            // a held instance under TaskScheduler; when no task is running at that moment,
            // TaskScheduler.Current returns TaskScheduler.Default.
            _unityContainer.RegisterInstance( TaskScheduler.Current );
            _unityContainer.RegisterType<IFieldDataProviderFactory, FieldDataProviderFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFieldDataProvider, FieldDataProvider>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFormFieldValidator, FormFieldValidator>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IIconHelper, IconHelper>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IOpenFileDialogFactory, OpenFileDialogFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFileExtensionHelper, FileExtensionHelper>( new TransientLifetimeManager() );
            // Transient: each resolve builds a new RegistryAccessor.
            _unityContainer.RegisterType( typeof( IRegistryAccessor ), typeof( RegistryAccessor ), new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFileInfoWrapper, FileInfoWrapper>( new TransientLifetimeManager() );

            // Any resolve of IComparer<DateTime?> in this container gets a new
            // NullableDateComparer.
            _unityContainer.RegisterType<IComparer<DateTime?>, NullableDateComparer>( new TransientLifetimeManager() );

            _unityContainer.RegisterType<IDeadlineInformationViewModelFactory, DeadlineInformationViewModelFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IStateOptionsProvider, StateOptionsProvider>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IContextFactory, ContextFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IPageFactory, PageFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<ITimeZoneWrapper, TimeZoneWrapper>( new TransientLifetimeManager() );
            // The field updater provider is shared, unlike the transient factories and providers
            // around it.
            _unityContainer.RegisterType<IFormFieldUpdaterProvider, FormFieldUpdaterProvider>( new ContainerControlledLifetimeManager() );

            _unityContainer.RegisterType<ITaskHelper, TaskHelper>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IWorkDataProvider, WorkDataProvider>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IFormFieldFactory, FormFieldFactory>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<IDeadlineDialogFactory, DeadlineDialogFactory>(new TransientLifetimeManager());

            // The unlock helper, notification service and dialog service are shared singletons, so
            // every consumer sees the same service state.
            _unityContainer.RegisterType<INotifyUnlockHelper, NotifyUnlockHelper>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<INotificationService, NotificationService>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<IDialogService, DialogService>( new ContainerControlledLifetimeManager() );

            _unityContainer.RegisterType<INowTaskNotification, NowTaskNotification>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<ISearchDataProviderFactory, SearchDataProviderFactory>( new ContainerControlledLifetimeManager() );

            // The form and template controllers, the task manager and the window state helper are
            // shared, so every view that resolves them works on one set of forms and windows.
            _unityContainer.RegisterType<IFormController, FormController>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<IFormTemplateController, FormTemplateController>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<INowTaskManager, NowTaskManager>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<ITaskWindowsStateHelper, TaskWindowsStateHelper>( new ContainerControlledLifetimeManager() );
            // The error dispatcher is transient while the notification dispatcher just below is
            // shared.
            _unityContainer.RegisterType<IErrorDispatcher, ErrorDispatcher>( new TransientLifetimeManager() );
            _unityContainer.RegisterType<INotificationDispatcher, NotificationDispatcher>( new ContainerControlledLifetimeManager() );
            _unityContainer.RegisterType<IPersistedAuthorDataProvider, PersistedAuthorDataProvider>( new TransientLifetimeManager() );

            // Runs before the task manager is resolved and needs IClientApplication to be
            // resolvable at this point.
            RegisterNowOptionPreferencesViewModelForHub();

            // Obtain instance and bind to INowStandardWindowStateService
            INowTaskManager instance = _unityContainer.Resolve<INowTaskManager>();
            // Resolving INowTaskManager here builds the shared instance right away, so its
            // constructor runs during module start-up; registering that object as
            // INowStandardWindowStateService makes both interfaces hand out the same manager.
            _unityContainer.RegisterInstance<INowStandardWindowStateService>( instance );
        }

        /// <summary>
        /// Prism view discovery: each call records a view type for a region name, and Prism creates
        /// the view when a region with that name appears.
        /// </summary>
        private void RegisterViewRegions ( )
        {
            _regionViewRegistry.RegisterViewWithRegion( Now.Infrastructure.RegionNames.ProfilingFormRegion, typeof( PageControlView ) );
            _regionViewRegistry.RegisterViewWithRegion( Client.Infrastructure.RegionNames.ToolBarRegion, typeof( NowToolbarView ) );
            // The form template settings view type is recorded for the settings content region.
            _regionViewRegistry.RegisterViewWithRegion( Client.Common.Infrastructure.SettingsRegionNames.ContentRegion, typeof( ManageFormTemplatesSettingsView ) );
            // The navigation view pairs with the settings content view registered just above.
            _regionViewRegistry.RegisterViewWithRegion( Client.Common.Infrastructure.SettingsRegionNames.NavigationRegion, typeof( ManageFormTemplatesSettingsNavigationView ) );
        }

        /// <summary>
        /// Adds the options preferences view model, view and region mapping only when the running
        /// application is Hub; other applications get none of the three.
        /// </summary>
        private void RegisterNowOptionPreferencesViewModelForHub ( )
        {
            // Resolving here requires IClientApplication to be registered already; the null check
            // guards against a null result before its Application value is read.
            IClientApplication application = _unityContainer.Resolve<IClientApplication>();
            if ( application != null && application.Application == TalraLio.NetCommon.TalraLioApplication.Hub )
            {
                _unityContainer.RegisterType<INowOptionsPreferencesViewModel, NowOptionsPreferencesViewModel>( new TransientLifetimeManager() );
                // The preferences view is registered against object, together with its view model
                // interface.
                _unityContainer.RegisterView<object, NowOptionsPreferencesView, INowOptionsPreferencesViewModel>( new TransientLifetimeManager() );

                // Places the preferences view in the settings preferences region, which only
                // happens on the Hub path.
                _regionViewRegistry.RegisterViewWithRegion( Client.Common.Infrastructure.SettingsRegionNames.PreferencesRegion, typeof( NowOptionsPreferencesView ) );
            }
        }
    }
}
