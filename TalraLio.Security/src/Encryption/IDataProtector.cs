using System;

namespace TalraLio.Security.Encryption
{
    /// <summary>
    /// Protectors are IDisposable and should be disposed once the caller is finished with them.
    /// Decrypt reverses only Encrypt output from a protector set up the same way.
    /// </summary>
    public interface IDataProtector : IDisposable
    {
        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The byte array.</param>
        /// <returns></returns>
        byte[] Encrypt(byte[] plainText);

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The encrypted byte array.</param>
        /// <returns></returns>
        byte[] Decrypt(byte[] cipherText);

        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The plain text.</param>
        /// <returns></returns>
        string Encrypt(string plainText);

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns></returns>
        string Decrypt(string cipherText);
    }
}
