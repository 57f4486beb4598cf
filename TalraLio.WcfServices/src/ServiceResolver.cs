/*
 * Holds the process-wide table that maps service contract type names to the endpoint descriptions
 * used when building clients. A single instance is created by the static field initialiser, and
 * its private constructor fills the table through the base class Register, which validates each
 * entry and stores it under the given name. ServiceResolverBase.Resolve<T> later finds an entry by
 * typeof(T).FullName, so each key string must match the contract's namespace and name exactly.
 * Instance can be replaced, and code reading it afterwards sees the replacement rather than these
 * registrations.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;

namespace TalraLio.WcfServices
{
	public sealed class ServiceResolver : ServiceResolverBase
	{
		/// <summary>
		/// This runs during type initialisation, so the registrations below happen once, before the
		/// first read of Instance returns.
		/// </summary>
		private static IServiceResolver2 _instance = new ServiceResolver();

		/// <summary>
		/// The setter swaps the shared resolver without locking. ServiceFactory's parameterless
		/// constructors read it when they run, so a factory made before a swap keeps the old
		/// resolver.
		/// </summary>
		public static IServiceResolver2 Instance
		{
			get => _instance;
			set => _instance = value;
		}

		/// <summary>
		/// The constructor is private, so outside code cannot build a second table with these
		/// entries; another resolver can be supplied only through the Instance setter.
		/// </summary>
		private ServiceResolver()
		{
			// Keys are strings rather than typeof expressions, so renaming or moving a contract
			// still compiles. Resolve for that contract then throws the "Could not resolve
			// endpoint" ArgumentException until the key here is updated. Only some entries set
			// RelativeAddress; the rest give just a Name, which is enough for Validate to accept
			// them.
			Register("TalraLio.WcfServices.ILicenceInfoService", new ServiceEndpoint { Name = "LicenceInfoService", RelativeAddress = new Uri("LicenceInfoService", UriKind.Relative) });
			// Names need not mirror the key: this contract is IBhProfilingService but its endpoint
			// is named ProfilingService. ServiceFactory.Create<T>() passes the Name on as the
			// endpoint name. On the standard ChannelFactory path, it must therefore match a client
			// endpoint name in the application configuration.
			Register("TalraLio.WcfServices.IBhProfilingService", new ServiceEndpoint { Name = "ProfilingService" });
			Register("TalraLio.WcfServices.IBhUserService", new ServiceEndpoint { Name = "UserService" });
			Register("TalraLio.WcfServices.IBhSystemAdminService", new ServiceEndpoint { Name = "SystemAdminService" });
			Register("TalraLio.WcfServices.IBhWorkflowService", new ServiceEndpoint { Name = "WorkflowService" });
			// Unlike its TalraLio.WcfServices neighbours, this entry already uses the
			// TalraLio/<Service>/<version>/Federated address form, at version 1.
			Register("TalraLio.WcfComms.Common.Interfaces.IBhSessionService", new ServiceEndpoint { Name = "SessionService", RelativeAddress = new Uri("TalraLio/SessionService/1/Federated", UriKind.Relative) });
			Register("TalraLio.WcfServices.IBhTaskService", new ServiceEndpoint { Name = "TaskService" });
			Register("TalraLio.WcfServices.IBhSecurityService", new ServiceEndpoint { Name = "SecurityService" });
			Register("TalraLio.WcfServices.IBhFileService", new ServiceEndpoint { Name = "FileService" });
			// The FileTransfer sub-namespace is part of the key, so this entry matches only a
			// contract that really lives in TalraLio.WcfServices.FileTransfer.
			Register("TalraLio.WcfServices.FileTransfer.IFileTransfer", new ServiceEndpoint { Name = "FileTransferService" });
			Register("TalraLio.WcfServices.ILicenceService", new ServiceEndpoint { Name = "LicenceService" });
			Register("TalraLio.WcfServices.IOutsourcedTaskService", new ServiceEndpoint { Name = "OutsourcedTaskService" });
			Register("TalraLio.WcfServices.IDocumentService", new ServiceEndpoint { Name = "DocumentService" });
			Register("TalraLio.WcfServices.IBhDepartmentService", new ServiceEndpoint { Name = "DepartmentService" });
			Register("TalraLio.WcfServices.ISecurityTokenService", new ServiceEndpoint { Name = "SecurityTokenService" });
			Register("TalraLio.WcfServices.ITokenTaskService", new ServiceEndpoint { Name = "TokenTaskService" });
			Register("TalraLio.WcfServices.ITokenSystemAdminService", new ServiceEndpoint { Name = "TokenSystemAdminService" });
			Register("TalraLio.WcfServices.IBhDictationService", new ServiceEndpoint { Name = "DictationService" });
			Register("TalraLio.WcfServices.IUtilitiesService", new ServiceEndpoint { Name = "UtilitiesService" });
			Register("TalraLio.WcfServices.IBhQueryTasksService", new ServiceEndpoint { Name = "QueryTasksService" });
			// This is one of the few entries before the federated block that has a
			// RelativeAddress. Its path is the bare service name, with no TalraLio prefix or
			// version.
			Register("TalraLio.WcfServices.ISystemConfigurationService", new ServiceEndpoint { Name = "SystemConfigurationService", RelativeAddress = new Uri("SystemConfigurationService", UriKind.Relative) });
			Register("TalraLio.WcfServices.IEmailService", new ServiceEndpoint { Name = "EmailService" });
			Register("TalraLio.WcfServices.IPaymentPortalService", new ServiceEndpoint { Name = "PaymentPortalService" });
			Register("TalraLio.WcfServices.IBhGroupService", new ServiceEndpoint { Name = "GroupService" });
			Register("TalraLio.WcfServices.IBhLanDockingService", new ServiceEndpoint { Name = "LanDockingService" });
			Register("TalraLio.WcfServices.IBhDispatcherService", new ServiceEndpoint { Name = "DispatcherService" });
			Register("TalraLio.WcfServices.IBhSchedulerService", new ServiceEndpoint { Name = "SchedulerService" });
			// Keyed on the WcfComms namespace like the session service, not on
			// TalraLio.WcfServices.
			Register("TalraLio.WcfComms.Common.Interfaces.IBhSynchronisationService", new ServiceEndpoint { Name = "SynchronisationService", RelativeAddress = new Uri("SynchronisationService", UriKind.Relative) });
			// Lookup is by exact full name with no fallback. IFileTransfer2 and
			// IBhDictationService2 therefore resolve only to these entries, never to their
			// version-1 counterparts above.
			Register("TalraLio.WcfServices.FileTransfer.IFileTransfer2", new ServiceEndpoint { Name = "FileTransferService2" });
			// Every key in this constructor is distinct, so no Register call replaces an earlier
			// one. A repeated key would silently overwrite the first entry, because Register
			// assigns through the dictionary indexer.
			Register("TalraLio.WcfServices.IBhDictationService2", new ServiceEndpoint { Name = "DictationService2" });

			// Federated Services
			Register("TalraLio.Services.Common.Interfaces.IAutoDiscoverService", new ServiceEndpoint { Name = "InternalAutoDiscoverService" });
			// Entries from here on follow the pattern TalraLio/<Service>/<version>/Federated for
			// their relative address; a new version of a contract gets its own key, name and
			// address, for example IUserService2 maps to UserService/2.
			Register("TalraLio.Services.Common.Interfaces.IAdGroupService", new ServiceEndpoint { Name = "InternalAdGroupService" });
			// From here on, names carry a Federated prefix; the AutoDiscover and AdGroup entries
			// just above use Internal and have no RelativeAddress. ISecurityService is a different
			// key from IBhSecurityService above, so both are registered, and their names
			// SecurityService and FederatedSecurityService keep their configuration entries apart.
			Register("TalraLio.Services.Common.Interfaces.ISecurityService", new ServiceEndpoint { Name = "FederatedSecurityService", RelativeAddress = new Uri("TalraLio/SecurityService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IUserService", new ServiceEndpoint { Name = "FederatedUserService", RelativeAddress = new Uri("TalraLio/UserService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IUserService2", new ServiceEndpoint { Name = "FederatedUserService2", RelativeAddress = new Uri("TalraLio/UserService/2/Federated", UriKind.Relative) });
			// Each version stays registered alongside the others, so clients built against
			// IUserService, IUserService2 or IUserService3 all resolve to their own endpoint.
			Register("TalraLio.Services.Common.Interfaces.IUserService3", new ServiceEndpoint { Name = "FederatedUserService3", RelativeAddress = new Uri("TalraLio/UserService/3/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IReportService", new ServiceEndpoint { Name = "FederatedReportService", RelativeAddress = new Uri("TalraLio/ReportService/1/Federated", UriKind.Relative) });
			// This entry breaks the federated pattern: it has no Federated prefix and no
			// RelativeAddress, so only the Name identifies its configuration.
			Register("TalraLio.Services.Common.Interfaces.ISecurityTokenCacheService", new ServiceEndpoint { Name = "SecurityTokenCacheService" });
			// The address follows the federated pattern but the name has no Federated prefix. Name
			// and address are set separately, and neither is derived from the other.
			Register("TalraLio.Services.Common.Interfaces.ICompanyService", new ServiceEndpoint { Name = "CompanyService", RelativeAddress = new Uri("TalraLio/CompanyService/1/Federated", UriKind.Relative) });
			// This ITaskService is keyed under TalraLio.Services.Common.Interfaces and is separate
			// from the IBhTaskService entry registered under TalraLio.WcfServices.
			Register("TalraLio.Services.Common.Interfaces.ITaskService", new ServiceEndpoint { Name = "FederatedTaskService", RelativeAddress = new Uri("TalraLio/TaskService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.ITaskService2", new ServiceEndpoint { Name = "FederatedTaskService2", RelativeAddress = new Uri("TalraLio/TaskService/2/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.ITaskService3", new ServiceEndpoint { Name = "FederatedTaskService3", RelativeAddress = new Uri("TalraLio/TaskService/3/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.ILicenceCheckerService", new ServiceEndpoint { Name = "FederatedLicenceCheckerService", RelativeAddress = new Uri("TalraLio/LicenceCheckerService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IUploadService", new ServiceEndpoint { Name = "FederatedUploadService", RelativeAddress = new Uri("TalraLio/UploadService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IFormService", new ServiceEndpoint { Name = "FederatedFormService", RelativeAddress = new Uri("TalraLio/FormService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IFormService2", new ServiceEndpoint { Name = "FederatedFormService2", RelativeAddress = new Uri("TalraLio/FormService/2/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IDataValueService", new ServiceEndpoint { Name = "FederatedDataValueService", RelativeAddress = new Uri("TalraLio/DataValueService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IDownloadService", new ServiceEndpoint { Name = "FederatedDownloadService", RelativeAddress = new Uri("TalraLio/DownloadService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IWorkflowService", new ServiceEndpoint { Name = "FederatedWorkflowService", RelativeAddress = new Uri("TalraLio/WorkflowService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IEditorSettingsService", new ServiceEndpoint { Name = "FederatedEditorSettingsService", RelativeAddress = new Uri("TalraLio/EditorSettingsService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IAudioSettingsService", new ServiceEndpoint { Name = "FederatedAudioSettingsService", RelativeAddress = new Uri("TalraLio/AudioSettingsService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IWorkTypeService", new ServiceEndpoint { Name = "FederatedWorkTypeService", RelativeAddress = new Uri("TalraLio/WorkTypeService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IFileService", new ServiceEndpoint { Name = "FederatedFileService", RelativeAddress = new Uri("TalraLio/FileService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IFileService2", new ServiceEndpoint { Name = "FederatedFileService2", RelativeAddress = new Uri("TalraLio/FileService/2/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IServiceSettingsService", new ServiceEndpoint { Name = "FederatedServiceSettingsService", RelativeAddress = new Uri("TalraLio/ServiceSettingsService/1/Federated", UriKind.Relative) });
			// This shares its short name with the TimeCapture IActivityService below, and only the
			// namespace in the key tells them apart. Resolve's error message uses type.Name, so a
			// lookup failure for either reads "IActivityService".
			Register("TalraLio.Services.Common.Interfaces.IActivityService", new ServiceEndpoint { Name = "FederatedActivityService", RelativeAddress = new Uri("TalraLio/ActivityService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IDeadlineService", new ServiceEndpoint { Name = "FederatedDeadlineService", RelativeAddress = new Uri("TalraLio/DeadlineService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IServiceProviderService", new ServiceEndpoint { Name = "FederatedServiceProviderService", RelativeAddress = new Uri("TalraLio/ServiceProviderService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IPriorityService", new ServiceEndpoint { Name = "FederatedPriorityService", RelativeAddress = new Uri("TalraLio/PriorityService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IDepartmentService", new ServiceEndpoint { Name = "FederatedDepartmentService", RelativeAddress = new Uri("TalraLio/DepartmentService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IShiftService", new ServiceEndpoint { Name = "FederatedShiftService", RelativeAddress = new Uri("TalraLio/ShiftService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IServiceNotificationService", new ServiceEndpoint { Name = "FederatedServiceNotificationService", RelativeAddress = new Uri("TalraLio/ServiceNotificationService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IIntegrationService", new ServiceEndpoint { Name = "FederatedIntegrationService", RelativeAddress = new Uri("TalraLio/IntegrationService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.IAuditService", new ServiceEndpoint { Name = "FederatedAuditService", RelativeAddress = new Uri("TalraLio/AuditService/1/Federated", UriKind.Relative) });
			// Same pairing as IActivityService: a TimeCapture contract with this short name is
			// registered separately below, under a TC-prefixed name.
			Register("TalraLio.Services.Common.Interfaces.IActivityClassService", new ServiceEndpoint { Name = "FederatedActivityClassService", RelativeAddress = new Uri("TalraLio/ActivityClassService/1/Federated", UriKind.Relative) });

			// Time Capture
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IActivityService", new ServiceEndpoint { Name = "TCFederatedActivityService", RelativeAddress = new Uri("TalraLio/TimeCapture/ActivityService/1/Federated", UriKind.Relative) });
			// TimeCapture entries put TimeCapture in the key, prefix the name with TC, and insert
			// TimeCapture/ after TalraLio/ in the address. For example,
			// TimeCapture.ISynchroniseService maps to TCFederatedSynchroniseService at
			// TalraLio/TimeCapture/SynchroniseService/1/Federated.
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.ISynchroniseService", new ServiceEndpoint { Name = "TCFederatedSynchroniseService", RelativeAddress = new Uri("TalraLio/TimeCapture/SynchroniseService/1/Federated", UriKind.Relative) });
			// TimeCapture.IUserService is a separate key from IBhUserService, IUserService,
			// IUserService2 and IUserService3, so all five resolve independently.
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IUserService", new ServiceEndpoint { Name = "TCFederatedUserService", RelativeAddress = new Uri("TalraLio/TimeCapture/UserService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IActivityClassService", new ServiceEndpoint { Name = "TCFederatedActivityClassService", RelativeAddress = new Uri("TalraLio/TimeCapture/ActivityClassService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IUserWorkHoursService", new ServiceEndpoint { Name = "TCFederatedUserWorkHoursService", RelativeAddress = new Uri("TalraLio/TimeCapture/UserWorkHoursService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IUserSettingsService", new ServiceEndpoint { Name = "TCFederatedUserSettingsService", RelativeAddress = new Uri("TalraLio/TimeCapture/UserSettingsService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IUtilisationReportingService", new ServiceEndpoint { Name = "TCFederatedUtilisationReportingService", RelativeAddress = new Uri("TalraLio/TimeCapture/UtilisationReportingService/1/Federated", UriKind.Relative) });
			Register("TalraLio.Services.Common.Interfaces.TimeCapture.IJobScheduleService", new ServiceEndpoint { Name = "TCFederatedJobScheduleService", RelativeAddress = new Uri("TalraLio/TimeCapture/JobScheduleService/1/Federated", UriKind.Relative) });
			// The key is the full name of a WCF framework contract rather than a TalraLio one, so
			// Resolve<IWSTrustChannelContract>() finds this entry the same way. No RelativeAddress
			// is given.
			Register("System.ServiceModel.Security.IWSTrustChannelContract", new ServiceEndpoint { Name = "STSTrustService" });
		}
	}
}
