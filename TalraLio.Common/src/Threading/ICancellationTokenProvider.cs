namespace TalraLio.Common.Threading
{
    /// <summary>
    /// Makes cancellation tokens.
    /// </summary>
    public interface ICancellationTokenProvider
    {
        ICancellationToken CreateToken();
    }
}
