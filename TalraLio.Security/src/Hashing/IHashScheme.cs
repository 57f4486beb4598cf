using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace TalraLio.Security.Hashing
{
    /// <summary>
    /// Provides a specific password hashing scheme, including a Supports method used by the IHashSchemeProvider.
    /// </summary>
    [Guid("DE60A71E-3847-4F97-908F-B7445A2809D5")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHashScheme
    {
        /// <summary>
        /// Gets the scheme id that is used to identify this scheme.
        /// </summary>
        string SchemeId { get; }

        /// <summary>
        /// Hashes the specified bytes using the given salt.
        /// </summary>
        /// <param name="bytes">The bytes to hash.</param>
        /// <param name="salt">The salt to hash with.</param>
        /// <returns>The resulting hash.</returns>
        byte[] HashBytes(byte[] bytes, byte[] salt);

        /// <summary>
        /// Determines whether the hashing scheme supports the specified password. Returns true if the scheme supports the password, otherwise false.
        /// </summary>
        /// <param name="password">The password.</param>
        bool Supports(string password);
    }
}
