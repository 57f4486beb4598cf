using System;
using System.IO;
using System.Security.Cryptography;
using TalraLio.Security.Encryption.Legacy;

namespace TalraLio.Security.Encryption
{
    public partial class DataProtectorSymmetric : DataProtectorBase, IDataProtectorSymmetric
    {
        private readonly SymmetricAlgorithm _algorithm;

        private ICryptoTransform _encryptor;
        private ICryptoTransform _decryptor;

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProtectorSymmetric"/> class.
        /// </summary>
        public DataProtectorSymmetric() : this(SymmetricAlgorithm.Create())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProtectorSymmetric"/> class.
        /// </summary>
        public DataProtectorSymmetric(SymmetricAlgorithm algorithm)
        {
            if (algorithm == null)
            {
                throw new ArgumentNullException("algorithm");
            }
            _algorithm = algorithm;
        }

        /// <inheritdoc />
        public override byte[] Encrypt(byte[] plainText)
        {
            using var ms = new MemoryStream();
            using (var cs = new CryptoStream(ms, GetEncryptor(), CryptoStreamMode.Write))
            {
                using var sw = new BinaryWriter(cs);
                sw.Write(plainText);
            }
            return ms.ToArray();
        }

        /// <inheritdoc />
        public override byte[] Decrypt(byte[] cipherText)
        {
            byte[] bytes;
            using var ms = new MemoryStream(cipherText);
            using (var cs = new CryptoStream(ms, GetDecryptor(), CryptoStreamMode.Read))
            {
                using var sw = new BinaryReader(cs);
                bytes = sw.ReadBytes(cipherText.Length);
            }
            return bytes;
        }

        /// <summary>
        /// Gets the algorithm.
        /// </summary>
        public SymmetricAlgorithm Algorithm
        {
            get { return _algorithm; }
        }

        /// <summary>
        /// Gets the key.
        /// </summary>
        public byte[] Key
        {
            get { return _algorithm.Key; }
            set { _algorithm.Key = value; }
        }

        /// <summary>
        /// Gets the initialization vector.
        /// </summary>
        public byte[] IV
        {
            get { return _algorithm.IV; }
            set { _algorithm.IV = value; }
        }

        /// <summary>
        /// Gets the size of the key.
        /// </summary>
        public int KeySize
        {
            get { return _algorithm.KeySize; }
        }

        /// <summary>
        /// Resets the encryptor.
        /// </summary>
        public void ResetEncryptor()
        {
            _encryptor = _algorithm.CreateEncryptor();
        }

        /// <summary>
        /// Gets the encryptor.
        /// </summary>
        /// <returns></returns>
        private ICryptoTransform GetEncryptor()
        {
            return _encryptor ??= _algorithm.CreateEncryptor();
        }

        /// <summary>
        /// Gets the decryptor.
        /// </summary>
        /// <returns></returns>
        private ICryptoTransform GetDecryptor()
        {
            return _decryptor ??= _algorithm.CreateDecryptor();
        }

        public override void Dispose()
        {
            _algorithm.Clear();
        }
    }
}
