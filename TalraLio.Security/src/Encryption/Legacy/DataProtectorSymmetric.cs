using System;
using System.IO;
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption.Legacy
{
    public partial class DataProtectorSymmetric : DataProtectorBase
    {
        private readonly SymmetricAlgorithm _algorithm = new RijndaelManaged();

        public DataProtectorSymmetric(byte[] key)
        {
            _algorithm.Key = key;
            _algorithm.IV = AssignIV();
        }

        /// <summary>
        /// Encrypts the specified bytes.
        /// </summary>
        /// <param name="plainText">The byte array.</param>
        /// <returns></returns>
        public override byte[] Encrypt(byte[] plainText)
        {
            var encryptor = _algorithm.CreateEncryptor();

            using var ms = new MemoryStream();
            using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
            {
                cs.Write(plainText, 0, plainText.Length);
            }

            return ms.ToArray();
        }

        /// <summary>
        /// Decrypts the specified bytes.
        /// </summary>
        /// <param name="cipherText">The encrypted byte array.</param>
        /// <returns></returns>
        public override byte[] Decrypt(byte[] cipherText)
        {
            var decryptor = _algorithm.CreateDecryptor();

            using var ms = new MemoryStream(cipherText);
            using var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);
            using var plain = new MemoryStream();
            cs.CopyTo(plain);
            return plain.ToArray();
        }

        /// <summary>
        /// Encrypts the specified plain text.
        /// </summary>
        /// <param name="plainText">The plain text to encrypt.</param>
        /// <returns></returns>
        public override string Encrypt(string plainText)
        {
            var encryptor = _algorithm.CreateEncryptor();

            using var ms = new MemoryStream();
            using (var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
            {
                using var sw = new StreamWriter(cs);
                sw.Write(plainText);
            }

            return BytesToBase64String(ms.ToArray());
        }

        /// <summary>
        /// Decrypts the specified cipher text.
        /// </summary>
        /// <param name="cipherText">The cipher text.</param>
        /// <returns></returns>
        public override string Decrypt(string cipherText)
        {
            var decryptor = _algorithm.CreateDecryptor();

            string text;
            using (var ms = new MemoryStream(Base64StringToBytes(cipherText)))
            {
                using (var cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                {
                    using var sr = new StreamReader(cs);
                    text = sr.ReadToEnd();
                }
            }
            return text;
        }

        /// <summary>Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.</summary>
        ///<filterpriority>2</filterpriority>
        public override void Dispose()
        {
            _algorithm.Clear();
        }

        /// <summary>
        /// Assigns the IV.
        /// </summary>
        /// <returns></returns>
        private byte[] AssignIV()
        {
            var iv = new byte[_algorithm.BlockSize / 8];
            Array.Copy(Entropy, iv, iv.Length);
            return iv;
        }
    }
}
