namespace TalraLio.Core
{
    /// <summary>
    /// Supplies the security token that a service factory attaches to the channels it opens.
    /// </summary>
    public interface ITokenProvider
    {
        /// <summary>
        /// Gets the token to attach, as the channel factory's token type.
        /// </summary>
        object GetToken();
    }
}
