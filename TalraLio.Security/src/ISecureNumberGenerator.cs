namespace TalraLio.Security
{
    public interface ISecureNumberGenerator
    {
        /// <summary>
        /// The unsigned size stops callers from asking for a negative length.
        /// </summary>
        byte[] Create(uint size);

        /// <summary>
        /// Returns a 128 bit 'random' site id. Used when a nonce is required to bootstrap the system.
        /// </summary>
        /// <returns></returns>
        byte[] CreateSiteId();
    }
}
