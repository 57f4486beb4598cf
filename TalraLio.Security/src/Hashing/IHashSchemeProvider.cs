namespace TalraLio.Security.Hashing
{
    /// <summary>
    /// Provides access to the available hash schemes.
    /// </summary>
    public interface IHashSchemeProvider
    {
        /// <summary>
        /// Gets the default hashing scheme. This is the scheme that passwords should be hashed with for the most secure protection available.
        /// </summary>
        IHashScheme DefaultScheme { get; }

        /// <summary>
        /// Gets the hashing scheme appropriate for the given password. This is used to check passwords that were hashed using one of the weaker schemes.
        /// </summary>
        /// <param name="password">The password.</param>
        /// <returns>The hashing scheme.</returns>
        IHashScheme GetHashScheme(string password);
    }
}
