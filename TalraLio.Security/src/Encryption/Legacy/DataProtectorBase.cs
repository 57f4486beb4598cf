using System;
using System.Security.Cryptography;
using System.Text;

namespace TalraLio.Security.Encryption.Legacy
{
    /// <summary>
    /// Base class for the protectors in this namespace. The string helpers map null to an empty
    /// value, so the string and byte paths never receive null.
    /// </summary>
    public abstract class DataProtectorBase : IDataProtector
    {
        /// <summary>
        /// The entropy value used to add extra entropy to the DPAPI
        /// </summary>
        protected static readonly byte[] Entropy = Encoding.UTF8.GetBytes(EntropyString);
        /// <summary>
        /// Being const, this is known at compile time. That is why Entropy, declared above it, can
        /// be built from it during static initialisation; a static readonly field here would still
        /// be null at that point.
        /// </summary>
        private const string EntropyString = @"TalraLio Data Protection";

        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The byte array.</param>
        /// <returns></returns>
        public abstract byte[] Encrypt(byte[] plainText);

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The encrypted byte array.</param>
        /// <returns></returns>
        public abstract byte[] Decrypt(byte[] cipherText);

        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The plain text to encrypt.</param>
        /// <returns></returns>
        public abstract string Encrypt(string plainText);

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns></returns>
        public abstract string Decrypt(string cipherText);

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the Component and optionally releases the managed resources.
        /// </summary>
        ///<filterpriority>2</filterpriority>
        public virtual void Dispose()
        {
        }

        /// <summary>
        /// Converts the given string to a byte array.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static byte[] StringToBytes(string value)
        {
            // Null encodes as an empty array instead of throwing.
            value ??= string.Empty;
            return Encoding.UTF8.GetBytes(value);
        }

        /// <summary>
        /// Converts the given byte array to a string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static string BytesToString(byte[] value)
        {
            // Null decodes as an empty string.
            value = value ?? new byte[0];
            return Encoding.UTF8.GetString(value);
        }

        /// <summary>
        /// Converts a base64 string into a byte array.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected static byte[] Base64StringToBytes(string value)
        {
            // Null yields an empty array. Text that is not valid base64 still throws
            // FormatException.
            value ??= string.Empty;
            return Convert.FromBase64String(value);
        }

        /// <summary>
        /// Converts a byte array into a string containing a base64 string.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        protected static string BytesToBase64String(byte[] value)
        {
            // Null encodes as an empty string.
            value ??= new byte[0];
            return Convert.ToBase64String(value);
        }
    }
}
