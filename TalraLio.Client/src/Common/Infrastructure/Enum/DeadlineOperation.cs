namespace TalraLio.Client.Common.Infrastructure.Enum
{
    /// <summary>
    /// What the deadline fields are set for.
    /// </summary>
    public enum DeadlineOperation
    {
        Default
    }
}
