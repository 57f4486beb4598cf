/*
 * Lists error outcomes as named integer codes, covering authentication and licensing, tasks, file
 * transfer and uploads, workflows, templates, and user and department records.
 */
namespace TalraLio.Core
{
    /// <summary>
    /// Codes 0 to 56 run in sequence, while the 9995xxxx values are fixed separately and must keep
    /// their exact numbers.
    /// </summary>
    public enum BhErrorCode
    {
        /// <summary>
        /// Zero is the default of any enum, so an unassigned BhErrorCode field or
        /// default(BhErrorCode) reads as NoError.
        /// </summary>
        NoError = 0,
        InternalServerError = 1,
        InternalClientError = 2,
        InternalFacadeError = 3,
        CommunicationError = 4,
        /// <summary>
        /// Related authentication outcomes are split between 5 to 7 and 33 to 35, so a single
        /// numeric range check will not catch them all.
        /// </summary>
        AuthenticationRejected = 5,
        AuthenticationAccountLocked = 6,
        AuthenticationInvalidGroupMembership = 7,
        TaskSubmissionFailed = 8,
        TaskLocked = 9,
        WorkflowsUnavailable = 10,
        MaximumFileSizeExceeded = 11,
        FilePathUnavailable = 12,
        ErrorSingleRecorderInstance = 13,
        CertificateError = 14,
        WorkflowStepCouldNotBeFound = 15,
        UnableToPerformOperationOffline = 16,
        RecorderMustBeOpenedInPlaybackOnlyMode = 17,
        LocalDatabaseAccessFailure = 18,
        TitleRequiredToSend = 19,
        LocalFileNotFoundForUpload = 20,
        TaskUnavailable = 21,
        ServerTooBusy = 22,
        AudioConversionError = 23,
        FileTypeIsNotAllowed = 24,
        FileIsOwnedByAnotherUser = 25,
        LicenseNotFound = 26,
        LicenseExpired = 27,
        ServerNotLicensed = 28,
        MaxLicensedServersExceeded = 29,
        FileNotFound = 30,
        MessageSecurityFailure = 31,
        NoWorkAdminsRemaining = 32,
        AuthenticationAccountSuspended = 33,
        AuthenticationAccountCancelled = 34,
        AuthenticationAccountTrialExpired = 35,
        UploadAlreadyInProgress = 36,
        TaskCurrentlyUploading = 37,
        InvalidPasswordChangeRequest = 38,
        ExpiredPasswordChangeRequest = 39,
        TemplateFileNotFound = 40,
        TranscriptionException = 41,
        InvalidTemplate = 42,
        DocumentOutOfDate = 43,
        SelectOptionFailed = 44,
        UnableToAddDocumentToPrintJob = 45,
        UploadNotInProgress = 46,
        FileTransferFailed = 47,
        FileTransferNotInitiated = 48,
        FileTransferAlreadyInitiated = 49,
        FileReadError = 50,
        TaskAlreadyExists = 51,
        InvalidWorkingDirectory = 52,
        FileValidationFailed = 53,
        FileAlreadyExists = 54,
        WorkTypeDoesNotExist = 55,
        WorkTypeOutOfDate = 56,
        /// <summary>
        /// GeneralServiceError takes 57, the last value in the sequential run.
        /// </summary>
        GeneralServiceError = 57,
        /// <summary>
        /// The values from here on are not part of the small sequence above; new sequential codes
        /// should continue from 58.
        /// </summary>
        UserDoesNotExist = 99950004,
        /// <summary>
        /// These values fit in the default int backing type, whose maximum is 2147483647. The gaps
        /// between them, such as 99950006 to 99950008, have no names, so casting such a number
        /// yields a value that Enum.IsDefined reports as undefined.
        /// </summary>
        DepartmentDoesNotExist = 99950005,
        UserLogonNameNotUnique = 99950009,
        UserDisplayNameNotUnique = 99950023,
        DepartmentNameNotUnique = 99950044,
        InsufficientLicenses = 99950050
    }
}
