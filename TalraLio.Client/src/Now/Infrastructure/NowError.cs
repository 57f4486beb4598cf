namespace TalraLio.Now.Infrastructure
{
    /// <summary>
    /// The errors of Now task creation, each shown to the user through NowErrorLookup.
    /// </summary>
    public enum NowError
    {
        None,
        FailedToSave,
        CancellationFailed,
        TaskManagerFailedToOpen,
        TaskManagerNotAllowed,
        TaskManagerOldTaskOpen,
        DeadlineStateIdNotAvailableForTask,
        DueByCannotBeInPast,
        SubmittedByUserNoRightsToTaskWorkType,
            RequiredFieldMissing,
        NoAuthorMode,
        NotAuthorised,
        NowSearchServiceError,
        NowDeleteTaskError
    }
}
