namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// Contains the information stored in the crypto settings node
    /// </summary>
    public interface ICryptoSettings
    {
        /// <summary>
        /// Gets or sets the crypto service.
        /// </summary>
        CryptoService CryptoService { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        byte[] KeyBytes { get; set; }

        /// <summary>
        /// Gets or sets the initialization vector.
        /// </summary>
        byte[] IVBytes { get; set; }
    }
}
