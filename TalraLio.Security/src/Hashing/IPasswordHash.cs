using System;
using System.Runtime.InteropServices;

namespace TalraLio.Security.Hashing
{
    /// <summary>
    /// Provides methods to check and create hashes from passwords
    /// </summary>
    [Guid("E6344E97-61CC-4B65-A58A-8DDD76B2E6E4")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IPasswordHash
    {
        /// <summary>
        /// Determines whether the specified password is hashed.
        /// </summary>
        /// <param name="password">The password.</param>
        bool IsPasswordHashed(string password);

        /// <summary>
        /// Hashes the given password with the default hash scheme
        /// </summary>
        /// <param name="password">The password to hash</param>
        /// <param name="salt">The salt to use hashing</param>
        string HashPassword(string password, Guid salt);

        /// <summary>
        /// Hashes the given password, using the provided hash scheme
        /// </summary>
        /// <param name="password">The password to hash</param>
        /// <param name="salt">The salt to use hashing</param>
        /// <param name="hashScheme">The hash scheme to use</param>
        string HashPassword(string password, Guid salt, IHashScheme hashScheme);

        /// <summary>
        /// Gets an appropriate hashing scheme for the given (stored) password
        /// </summary>
        /// <param name="storedPassword">The stored password to check</param>
        IHashScheme GetHashScheme(string storedPassword);
    }
}
