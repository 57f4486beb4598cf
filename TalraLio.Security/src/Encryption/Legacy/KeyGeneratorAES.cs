using System;
using System.Security.Cryptography;
using System.Text;

namespace TalraLio.Security.Encryption.Legacy
{
    /// <summary>
    /// Derives a key from value.ToString(), so a null value throws NullReferenceException.
    /// </summary>
    public static class KeyGeneratorAES
    {
        /// <summary>
        /// Generates the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public static byte[] Generate(object value)
        {
            // Create the key from the given value.
            var rawKey = Encoding.UTF8.GetBytes(value.ToString());
            string computeHash;
            // A shared HMACSHA256 instance is not safe for concurrent ComputeHash calls, so calls
            // are serialised.
            lock (Hash)
            {
                computeHash = Convert.ToBase64String(Hash.ComputeHash(rawKey));
            }
            // The 32-byte HMAC is 44 base64 characters. The first 32 are ASCII, so the UTF-8 key
            // is 32 bytes, which is 256 bits.
            var key = computeHash.Substring(0, 32);

            // Convert to a byte array (as compatible with the AES algorithm).
            return Encoding.UTF8.GetBytes(key);
        }

        /// <summary>
        /// the hashing key
        /// </summary>
        private static readonly byte[] HashKey = Encoding.UTF8.GetBytes(@"TalraLio Hash Salt");

        /// <summary>
        /// The HMACSHA256 hash
        /// </summary>
        private static readonly HMACSHA256 Hash = new HMACSHA256(HashKey);
    }
}
