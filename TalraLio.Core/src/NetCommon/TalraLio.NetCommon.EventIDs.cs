/*
 * Numeric event IDs, grouped by the component or service that raises them, with one nested class
 * per group. Most groups own a block of a hundred, with a General or base code at the round number
 * and specific codes counting up from it, so a new code normally takes the number after the
 * highest in its group. Blocks are not unique: 600, 1600, 1700, 2100 and 3601 each occur in more
 * than one group, so an ID means something only together with its group. Model differs, holding
 * small type codes and a nested set of action codes.
 */
namespace TalraLio.NetCommon
{
    public static class EventIDs
    {
        public static class Generic
        {
            /// <summary>
            /// Unlike every other ID here, this is a static field rather than a const, so its value
            /// is read at run time and cannot be a switch case label or an attribute argument.
            /// </summary>
            public static int SqlDeadlockOrTimeout = 100;
        }

        /// <summary>
        /// Model is a non-static class, though it holds only constants and one nested class. Its
        /// codes 0 to 3 sit far below every event block, and Unknown at 0 matches the default of an
        /// unset int.
        /// </summary>
        public class Model
        {
            public const int Unknown = 0;
            public const int Company = 1;
            public const int User = 2;
            public const int Task = 3;

            /// <summary>
            /// Action codes are 1800, 1830 and 1860, thirty apart, with Copied at 1870; no other
            /// group uses the 1800s.
            /// </summary>
            public class Action
            {
                public const int Created = 1800;
                public const int Updated = 1830;
                public const int Deleted = 1860;
                public const int Copied = 1870;
            }
        }

        public static class AdminPortal
        {
            /// <summary>
            /// AdminPortal's 1600 to 1603 equal the first four IDs of both Integrations and
            /// Outsourcing, so these numbers alone do not show which of the three raised an event.
            /// </summary>
            public const int General = 1600;
            public const int CompanyAdded = 1601;
            public const int CompanyCreationFailure = 1602;
            public const int NonAdminUserAdded = 1603;
        }

        public static class DataWarehouseSync
        {
            public const int General = 3800;
            /// <summary>
            /// Started, Completed and Failed are 3801, 3802 and 3803, so one sync run shows as
            /// consecutive IDs, with 3804 set apart for consistency errors.
            /// </summary>
            public const int SyncStarted = 3801;
            public const int SyncCompleted = 3802;
            public const int SyncFailed = 3803;
            public const int DataConsistencyError = 3804;
        }

        public static class Dict8
        {
            /// <summary>
            /// Codes run without gaps from 2300 to 2313, so the next free one is 2314; each name's
            /// Error or Warning ending gives its severity.
            /// </summary>
            public const int General = 2300;
            public const int ProcessDictationError = 2301;
            public const int MoveDictationStepError = 2302;
            public const int MaxLengthExceededError = 2303;
            public const int NoValidDepartmentIdError = 2304;
            public const int UserProfileUnavailableError = 2305;
            public const int TaskCancelledWarning = 2306;
            public const int ExternalServiceError = 2307;
            public const int ServiceUnavailableWarning = 2308;
            public const int DownloadTranscriptError = 2309;
            public const int MetadataUpdateWarning = 2310;
            public const int ProcessTranscriptError = 2311;
            public const int ExternalServiceUnavailableError = 2312;
            public const int InvalidStateError = 2313;
        }

        public static class DocumentCreation
        {
            /// <summary>
            /// Codes run from 2000 to 2007 without gaps. LicencingError also exists as 2410 in
            /// FileExportAddIn and as 2607 in TimeCaptureSyncService, so always qualify it with the
            /// group.
            /// </summary>
            public const int General = 2000;
            public const int FailedToLoadDocumentCreator = 2001;
            public const int InvalidDocumentTemplate = 2002;
            public const int FailedToCreateDocument = 2003;
            public const int LicencingError = 2004;
            public const int LicenceErrorDemographicRetrieval = 2005;
            public const int FailedToRetrieveDemographics = 2006;
            public const int ErrorNoValidAttachments = 2007;
        }

        public static class Email
        {
            /// <summary>
            /// Codes run from 1400 to 1402; SendAttemptFailed and EmailFailed are distinct IDs, so
            /// a failed attempt and a failed email are logged apart.
            /// </summary>
            public const int General = 1400;
            public const int SendAttemptFailed = 1401;
            public const int EmailFailed = 1402;
        }

        public static class EmailGateway
        {
            /// <summary>
            /// Within the block, codes are grouped by subject with gaps: 2100 to 2105, 2120 for
            /// communication, 2140 and 2141 for work types, 2150 to 2152 for workflows, 2155 to
            /// 2157 for importance and priority, and 2160 for attachments. A new code belongs in
            /// its subject's sub-range. 2100 and 2101 are also NowProfiling's General and
            /// ServerUnavailable.
            /// </summary>
            public const int General = 2100;
            public const int SubmissionFailed = 2101;
            public const int FailedToDelete = 2102;
            public const int FolderNotFound = 2103;
            public const int FailedToMoveEmail = 2104;
            public const int EmailAlreadyProcessed = 2105;
            public const int EmailGatewayCommunicationError = 2120;
            public const int WorktypeNotMappedWarning = 2140;
            public const int MappedWorkTypeAccessWarning = 2141;
            public const int MappedWorkflowAccessWarning = 2150;
            public const int WorkflowNotMappedWarning = 2151;
            public const int IwrWorkflowAccessWarning = 2152;
            public const int ImportancMisconfiguredWarning = 2155;
            public const int IwrPriorityMisconfiguredWarning = 2156;
            public const int PriorityMisconfiguredWarning = 2157;
            public const int AttachmentIgnoredExtensionWarning = 2160;
        }

        public static class ExternalWorkflowServer
        {
            public const int General = 3600;  // : Unidentified error
            /// <summary>
            /// 3601 and 3602 are also JobScheduleService.GetJobError and RunJobError.
            /// </summary>
            public const int FileDownloadFailed = 3601; // : Failed to download the specified remote file.
            public const int FileUploadFailed = 3602;  // : Failed to upload the specified remote file.
            public const int FileDeleteFailed = 3603;  // : Failed to delete the specified remote file
            public const int LinkFileFailed = 3604;
            public const int FailedToMoveTask_General = 3605; // : Failed to move task on to the next workflow step.
            public const int FailedToMoveTask_OptionTypeNotAvailable = 3606; // : Failed to move task on to the next workflow step. The specified step option is not available for move operation.
            public const int FailedToMoveTask_InvalidState = 3607; // : Failed to move task on to the next workflow step. The task is currently not in a valid state to perform operation
            public const int UnlockTaskFailed_General = 3608; // Failed to unlock task
            public const int UnlockTaskFailed_InvalidState = 3609; // : Failed to unlock task. The task is currently not in correct state
            /// <summary>
            /// The move-task failures are not contiguous: 3605 to 3607, then 3610 and 3611 after
            /// the two unlock codes at 3608 and 3609. Select them by name rather than by numeric
            /// range.
            /// </summary>
            public const int FailedToMoveTask_NoOptionsAvailable = 3610; // : Failed to move task on to the next workflow step. No step options currently available for move operation.
            public const int FailedToMoveTask_MoreThanOneOptionAvailable = 3611; // : Failed to move task on to the next workflow step. More than one step option available for move operation.
            public const int ServiceControl_GeneralError = 3612;
            public const int ServiceControl_ProcessError = 3613;
        }

        public static class FederatedSecurity
        {
            /// <summary>
            /// 1700 is also TranscriptionServer.NuanceEngineError.
            /// </summary>
            public const int AuthenticationFailure = 1700;
        }

        public static class FileExportAddIn
        {
            /// <summary>
            /// Codes run from 2400 to 2410 without gaps; the next free code is 2411.
            /// </summary>
            public const int General = 2400;
            public const int MoveToNextStepError = 2401;
            public const int XmlValidationError = 2402;
            public const int LockDictationError = 2403;
            public const int FileConversionError = 2404;
            public const int XmlTransformError = 2405;
            public const int NoValidAttachmentError = 2406;
            public const int ExportDocumentError = 2407;
            public const int AccessDeniedError = 2408;
            public const int IntegrationError = 2409;
            public const int LicencingError = 2410;
        }

        public static class Gateway
        {
            /// <summary>
            /// Codes run without gaps from 2700 to 2722. Most names start with Error or Warning to
            /// show severity, but some, such as HousekeepingFileFailed and
            /// FailedToInitialiseFileWatcher, carry neither, and HouseKeepWarningMissingDatFile has
            /// it in the middle.
            /// </summary>
            public const int GeneralError = 2700;
            public const int ErrorFailedToSubmitTask = 2701;
            public const int ErrorTaskAlreadyExists = 2702;
            public const int ErrorFileConversionFailed = 2703;
            public const int ErrorFailedToProcessDataFile = 2704;
            public const int ErrorFailedToToLookupAuthor = 2705;
            public const int WarningUsingDefaultAuthor = 2706;
            public const int WarningUsingDefaultPriority = 2707;
            public const int ErrorFailedToRetrieveEncryptionSettings = 2708;
            public const int ErrorAudioFileMissing = 2709;
            public const int WarningTaskInInvalidState = 2710;
            public const int WarningFileInaccessible = 2711;
            public const int HousekeepingFileFailed = 2712;
            public const int FailedToInitialiseFileWatcher = 2713;
            public const int FailedToUnInitialiseFileWatcher = 2714;
            public const int HouseKeepWarningMissingDatFile = 2715;
            public const int WarningUsingDefaultWorkflow = 2716;
            public const int ErrorFailedToGetAudioSettings = 2717;
            public const int ErrorFailedToLookupWorkflow = 2718;
            public const int ErrorFailedToLookupPriority = 2719;
            public const int ErrorFailedToLookupWorkType = 2720;
            public const int WarningAudioConversionRetry = 2721;
            public const int WarningServiceUnavailable = 2722;
        }

        public static class HouseKeeping
        {
            /// <summary>
            /// Started, Ended, Failed and Update are 600 to 603; 600 and 601 are also
            /// Licensing.General and InsufficientLicenses.
            /// </summary>
            public const int Started = 600;
            public const int Ended = 601;
            public const int Failed = 602;
            public const int Update = 603;
        }

        public static class Integrations
        {
            /// <summary>
            /// These share 1600 to 1603 with AdminPortal and Outsourcing. The last constant starts
            /// with a lower-case p and must be referenced with that casing.
            /// </summary>
            public const int General = 1600;
            public const int ProfileImportFailedToGenerateXML = 1601;
            public const int ProfileImportUnableToConnectToDatabase = 1602;
            public const int profileImportUnableToReadProfileImportSetting = 1603;
        }

        public static class JobScheduleService
        {
            /// <summary>
            /// There is no General code: the group starts at 3601, which ExternalWorkflowServer
            /// also uses, as it does 3602.
            /// </summary>
            public const int GetJobError = 3601;
            public const int RunJobError = 3602;
        }

        public static class Licensing
        {
            public const int General = 600;
            public const int InsufficientLicenses = 601;
        }

        public static class MModal
        {
            /// <summary>
            /// Codes run from 1900 to 1915 without gaps. UploadDictationFailure and
            /// UploadDictationFailureRetry are separate IDs, so the retry case has its own number.
            /// </summary>
            public const int General = 1900;
            public const int MetadataGenerationFailure = 1901;
            public const int MoveToNextWorkflowStepFailure = 1902;
            public const int MModalTranscriptionFailure = 1903;
            public const int UploadTranscriptionFailure = 1904;
            public const int DownloadTranscriptionFailure = 1905;
            public const int UploadDictationFailure = 1906;
            public const int UploadDictationFailureRetry = 1907;
            public const int SendCorrectionFailure = 1908;
            public const int UserNotLicencedFailure = 1909;
            public const int UpdateOutsourcedTaskFailure = 1910;
            public const int AddOutsourcedTaskFailure = 1911;
            public const int CancelOutsourcedTaskFailure = 1912;
            public const int MModalServiceCallFailure = 1913;
            public const int MModalAudioSubmissionFailure = 1914;
            public const int MModalMaxFileSizeExceeded = 1915;
        }

        public static class MobileTaskImport
        {
            /// <summary>
            /// Codes run from 1500 to 1502; WarningDuplicateFile puts the severity first in its
            /// name.
            /// </summary>
            public const int General = 1500;
            public const int UploadFailure = 1501;
            public const int WarningDuplicateFile = 1502;
        }

        public static class NowProfiling
        {
            /// <summary>
            /// These are the same 2100 and 2101 as EmailGateway's General and SubmissionFailed, so
            /// the group name is needed to tell them apart.
            /// </summary>
            public const int General = 2100;
            public const int ServerUnavailable = 2101;
        }

        public static class Outsourcing
        {
            /// <summary>
            /// Outsourcing IDs run from 1600 to 1619 but are split out of order over this class and
            /// two nested ones. DictationUpload holds 1603 to 1609, TranscriptionDownload holds
            /// 1610 to 1616 and 1618, and this class holds 1600 to 1602, 1617 and 1619. The next
            /// free number is 1620; check all three classes before taking one.
            /// </summary>
            public const int General = 1600;
            public const int OutsourcingHostUnreachable = 1601;
            public const int DictationStepMoveFailure = 1602;
            public const int DataMappingsFailure = 1617;
            public const int WarningTaskLocked = 1619;

            public static class DictationUpload
            {
                public const int GeneralFailure = 1603;
                /// <summary>
                /// Retry at 1604 and Fatal at 1605 give a repeated upload failure and a final one
                /// separate IDs.
                /// </summary>
                public const int UploadFailureRetry = 1604;
                public const int UploadFailureFatal = 1605;
                public const int AudioConversionFailure = 1606;
                public const int UserProfileFailure = 1607;
                public const int UpdateOutsourcedTaskFailure = 1608;
                public const int MaxAudioLengthFailure = 1609;
            }

            public static class TranscriptionDownload
            {
                /// <summary>
                /// Though listed first, NoOutsourcedTask is 1616, above the rest of this class
                /// except InvalidTaskState at 1618.
                /// </summary>
                public const int NoOutsourcedTask = 1616;
                public const int MetadataFailure = 1610;
                public const int DownloadFailureRetry = 1611;
                public const int DownloadFailureFatal = 1612;
                public const int AttachTranscriptionFailure = 1613;
                public const int OutsourceTaskCompletionFailure = 1614;
                public const int GeneralFailure = 1615;
                public const int InvalidTaskState = 1618;
            }
        }

        public static class Portal
        {
            /// <summary>
            /// Codes run from 3000 to 3032 without gaps, so the next free code is 3033. The
            /// user-not-authorised checks have both a Warning and an Error form, for example
            /// AddActivityUserNotAuthorisedWarning at 3005 and AddActivityUserNotAuthorisedError at
            /// 3006.
            /// </summary>
            public const int General = 3000;
            public const int GetActivitiesError = 3001;
            public const int GetActivitiesForUserError = 3002;
            public const int FindActivityClassesError = 3003;
            public const int AddActivityError = 3004;
            public const int AddActivityUserNotAuthorisedWarning = 3005;
            public const int AddActivityUserNotAuthorisedError = 3006;
            public const int AddActivityConflictError = 3007;
            public const int UpdateActivitError = 3008;
            public const int UpdateActivityUserNotAuthorisedWarning = 3009;
            public const int UpdateActivityUserNotAuthorisedError = 3010;
            public const int UpdateActivityActivityOutOfDateError = 3011;
            public const int UpdateActivityForbiddenError = 3012;
            public const int UpdateActivityConflictError = 3013;
            public const int FindTaskError = 3014;
            public const int FindDepartmentsError = 3015;
            public const int FindDepartmentsSecurityError = 3016;
            public const int GetUserDepartmentsError = 3017;
            public const int GetUserDepartmentsSecurityError = 3018;
            public const int RetrieveBasicUserError = 3019;
            public const int FindUsersError = 3020;
            public const int FindCustomersError = 3021;
            public const int GetWorkHoursError = 3022;
            public const int AddWorkHoursError = 3023;
            public const int UpdateWorkHoursError = 3024;
            public const int GetMissingWorkHoursError = 3025;
            public const int GetUserSettingsError = 3026;
            public const int AddUserSettingsError = 3027;
            public const int UpdateUserSettingsError = 3028;
            public const int GetHourlyDepartmentUtilisationError = 3029;
            public const int GetDailyDepartmentUtilisationError = 3030;
            public const int GetHourlyUserUtilisationForDepartmentError = 3031;
            public const int GetDailyUserUtilisationForDepartmentError = 3032;
        }

        public static class PortalClientApp
        {
            /// <summary>
            /// This group has only a General code, 3200; specific codes would follow from 3201.
            /// </summary>
            public const int General = 3200;
        }

        public static class ScribeTech
        {
            /// <summary>
            /// Codes run from 3700 to 3715 without gaps, whatever the name prefix: TaskFail_ 3701
            /// to 3703, TranscriptWarning_ 3704 to 3707 and 3711 to 3713, TranscriptFailed_ 3708
            /// and 3709, Warning_ 3710, and Error_ 3714 and 3715.
            /// </summary>
            public const int General = 3700;
            public const int TaskFail_ExceedsMaxLength = 3701;
            public const int TaskFail_FailedToSubmitJob = 3702;
            public const int TaskFail_ProcessingPendingTasks = 3703;
            public const int TranscriptWarning_NoAssociatedTaskForJob = 3704;
            public const int TranscriptWarning_InvalidTaskState = 3705;
            public const int TranscriptWarning_Superseded = 3706;
            public const int TranscriptWarning_FailedToCompleteJob = 3707;
            public const int TranscriptFailed_FailedToProcessTranscript = 3708;
            public const int TranscriptFailed_FailedToDownloadTranscript = 3709;
            public const int Warning_FailedToCompleteTranscript = 3710;
            public const int TranscriptWarning_NoAssociatedExteranlRefForJob = 3711;
            public const int TranscriptWarning_JobAlreadyProcessed = 3712;
            public const int TranscriptWarning_FailedToFailJob = 3713;
            public const int Error_FailedToLoadProfilingMappings = 3714;
            public const int Error_ScibeTechServiceCallFailed = 3715;
        }

        public static class Security
        {
            public const int General = 500;
        }

        public static class ServiceProviderGateway
        {
            /// <summary>
            /// Codes run from 3500 to 3519 without gaps, so the next free code is 3520.
            /// </summary>
            public const int General = 3500;
            public const int InitialiseError = 3501;   // : Unidentified error when initializing the gateway
            public const int UnInitialiseError = 3502; // : Unidentified error when un-initialize the gateway
            public const int SyncFailedError = 3503;  // : Local task can not be synced back to server.
            public const int WrongWorkflowStepWarning = 3504;
            public const int LockedTaskWarning = 3505;
            public const int TaskSyncError = 3506;  // : Task can not be synced to local database.
            public const int NoFailureStepForTask = 3507; // : No failure step was found for the task therefore the task could not be failed
            public const int FailedToSubmitTaskToSp = 3508;  // : Failed to submit task to service provider
            public const int NoTaskNotAcceptedStep = 3509; // : Failed to retrieve workflow step for task not accepted
            public const int LocalTaskNotInExpectedState = 3510;
            public const int InvalidTasksState = 3511;   // : Invalid tasks state stored locally
            public const int InvalidFormForSPError = 3512;
            public const int InvalidFileShare = 3513;  // : Invalid file share in configuration file
            public const int InvalidFileType = 3514;  // : Invalid file type in configuration file
            public const int FailedToCopyFiles = 3515;  // : Failed to copy file to the specified UNC path
            public const int FailedToDeleteFolder = 3516;  // : Failed to delete folder while scanning
            public const int LicenseError = 3517;
            public const int FailedToMoveTask = 3518;
            public const int CircuitOpenWarning = 3519;
        }

        public static class SmartRouterAddIn
        {
            /// <summary>
            /// Codes run from 2500 to 2507 without gaps; the next free code is 2508.
            /// </summary>
            public const int General = 2500;
            public const int MoveToNextStepError = 2501;
            public const int MultiAttachmentError = 2502;
            public const int NoConditionWarning = 2503;
            public const int NoActionRetryWarning = 2504;
            public const int ServiceUnavailableError = 2505;
            public const int ExternalServiceCallError = 2506;
            public const int ProcessDictationError = 2507;
        }

        public static class TaskImport
        {
            /// <summary>
            /// TaskImport has only General at 900, while MobileTaskImport uses 1500 to 1502.
            /// </summary>
            public const int General = 900;
        }

        public static class TimeCaptureSyncService
        {
            /// <summary>
            /// Codes run from 2600 to 2618 without gaps, so the next free code is 2619.
            /// ActivityClassStepMapping has both an Error at 2611 and a Warning at 2613.
            /// </summary>
            public const int General = 2600;
            public const int ProcessDepartmentError = 2601;
            public const int ProcessTaskError = 2602;
            public const int ProcessUserError = 2603;
            public const int ProcessUserPermissionError = 2604;
            public const int ProcessActivityError = 2605;
            public const int ServiceError = 2606;
            public const int LicencingError = 2607;
            public const int ProcessUserDeptsError = 2608;
            public const int InitialiseError = 2609;
            public const int MissingActivityClassesOnSteps = 2610;
            public const int ActivityClassStepMappingError = 2611;
            public const int ProcessConflictError = 2612;
            public const int ActivityClassStepMappingWarning = 2613;
            public const int ProcessOfficeError = 2614;
            public const int ProcessShiftError = 2615;
            public const int ProcessShiftHourError = 2616;
            public const int MissingGlobalDefaultActivityClassError = 2617;
            public const int ProcessActivityClassError = 2618;
        }

        public static class TranscriptionServer
        {
            /// <summary>
            /// 1700 is also FederatedSecurity.AuthenticationFailure. The four NuanceEngine codes
            /// take 1700 to 1703, and TranscriptionProcessingStopped takes 1704.
            /// </summary>
            public const int NuanceEngineError = 1700;
            public const int NuanceEngineSaveProfileError = 1701;
            public const int NuanceEngineRestart = 1702;
            public const int NuanceEngineRestartFailed = 1703;
            public const int TranscriptionProcessingStopped = 1704;
        }

        public static class UserAccount
        {
            /// <summary>
            /// General is 1300, with LoggedIn, LoggedOut, SessionExpired and SessionRevoked as 1301
            /// to 1304.
            /// </summary>
            public const int General = 1300;
            public const int LoggedIn = 1301;
            public const int LoggedOut = 1302;
            public const int SessionExpired = 1303;
            public const int SessionRevoked = 1304;
        }
    }
}
