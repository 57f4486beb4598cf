namespace TalraLio.Common.Threading
{
    /// <summary>
    /// Cancels the work it was handed to.
    /// </summary>
    public interface ICancellationToken
    {
        void Cancel();
    }
}
