using System.Security.Cryptography;

namespace TalraLio.Security.Encryption.Legacy
{
    /// <summary>
    /// Wraps Windows DPAPI with the shared Entropy. Data protected with CurrentUser scope
    /// unprotects only for that user; with LocalMachine, any process on the same machine can
    /// unprotect it.
    /// </summary>
    public class DataProtectorDPAPI : DataProtectorBase
    {
        private readonly DataProtectionScope _scope;

        public DataProtectorDPAPI(DataProtectionScope scope)
        {
            _scope = scope;
        }

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns></returns>
        public override string Decrypt(string cipherText)
        {
            // Expects the base64 form that Encrypt(string) produces. Bad base64 throws
            // FormatException, and data protected under another scope or entropy throws
            // CryptographicException.
            return BytesToString(ProtectedData.Unprotect(Base64StringToBytes(cipherText), Entropy, _scope));
        }

        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The plain text.</param>
        /// <returns></returns>
        public override string Encrypt(string plainText)
        {
            // Output is base64, so it can be stored as text.
            return BytesToBase64String(ProtectedData.Protect(StringToBytes(plainText), Entropy, _scope));
        }

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The encrypted byte array.</param>
        /// <returns></returns>
        public override byte[] Decrypt(byte[] cipherText)
        {
            // Unlike the string overload, null is passed straight through and is not mapped to
            // empty.
            return ProtectedData.Unprotect(cipherText, Entropy, _scope);
        }

        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The byte array.</param>
        /// <returns></returns>
        public override byte[] Encrypt(byte[] plainText)
        {
            return ProtectedData.Protect(plainText, Entropy, _scope);
        }
    }
}
