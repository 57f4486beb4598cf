namespace TalraLio.Client.API
{
    /// <summary>
    /// Why a client service call failed.
    /// </summary>
    public enum ErrorCode
    {
        Unknown,
        Disconnected,
        FormTemplateRefOutOfDate,
        CommitOfTaskModificationsFailed
    }
}
