/*
 * Encrypts and decrypts byte arrays with a symmetric key held in a SymmetricAlgorithm. Each call
 * asks the crypto provider for a new transform built from the algorithm's current Key and IV. It
 * then streams the data through a crypto stream from the stream provider into a memory buffer.
 * Because the transform is rebuilt on every call, a change to Key or IV takes effect on the next
 * Encrypt or Decrypt. Decrypting needs the same Key and IV that were used to encrypt.
 */
using System;
using System.IO;
using TalraLio.NetCommon;
using System.Security.Cryptography;
using TalraLio.Security.Encryption.Legacy;

namespace TalraLio.Security.Encryption;

public partial class DataProtectorSymmetric : DataProtectorBase, IDataProtectorSymmetric
{
    /// <summary>
    /// Supplies the key and IV to every transform; the mode and padding come from the crypto
    /// provider instead.
    /// </summary>
    protected readonly SymmetricAlgorithm _algorithm;
    protected readonly ICryptoProvider _cryptoProvider;
    protected readonly ICryptoStreamProvider _cryptoStreamProvider;

    private ICryptoTransform _encryptor;
    private ICryptoTransform _decryptor;

    public DataProtectorSymmetric()
        : this(new RijndaelManaged())
    {
        // Generates a random key of the algorithm's default size, 256 bits for RijndaelManaged,
        // and a 16-byte IV. They exist only in this instance, so they must be read through Key and
        // IV to decrypt elsewhere.
        _algorithm.GenerateKey();
        _algorithm.GenerateIV();
    }

    public DataProtectorSymmetric(SymmetricAlgorithm algorithm)
        : this(algorithm, new CryptoProvider(), new CryptoStreamProvider())
    {
        // Throws ArgumentNullException for a null algorithm, after the chained constructor has
        // already stored it.
        if (algorithm == null)
        {
            throw new ArgumentNullException("algorithm");
        }
    }

    public DataProtectorSymmetric(SymmetricAlgorithm algorithm, ICryptoProvider cryptoProvider,  ICryptoStreamProvider cryptoStreamProvider)
    {
        _algorithm = algorithm;
        _cryptoProvider = cryptoProvider;
        _cryptoStreamProvider = cryptoStreamProvider;
    }

    public override byte[] Encrypt(byte[] plainText)
    {
        if (plainText == null)
        {
            return null;
        }

        ICryptoTransform encryptor = _cryptoProvider.GetEncryptor(new CryptoSettings
        {
            KeyBytes = _algorithm.Key,
            IVBytes = _algorithm.IV,
            CryptoService = CryptoService.Rijndael
        });

        byte[] encryptedArray;

        using (var ms = new MemoryStream())
        {
            using (ICryptoStreamWrapper cryptoStream = _cryptoStreamProvider.CreateOutputStream(ms, encryptor))
            {
                cryptoStream.Write(plainText, 0, plainText.Length);
            }

            // Runs only after the wrapper's disposal has flushed the final padded block into ms;
            // reading earlier would lose that block. Example: 20 plaintext bytes give 32 cipher
            // bytes, and 16 bytes also give 32, because ISO10126 padding always adds 1 to 16
            // bytes.
            encryptedArray = ms.ToArray();
        }

        return encryptedArray;
    }

    public override byte[] Decrypt(byte[] cipherText)
    {
        if (cipherText == null)
        {
            return null;
        }

        ICryptoTransform transform = _cryptoProvider.GetDecryptor(new CryptoSettings
        {
            KeyBytes = _algorithm.Key,
            IVBytes = _algorithm.IV,
            CryptoService = CryptoService.Rijndael
        });

        byte[] plainDataArray;

        using (var cipherStream = new MemoryStream(cipherText))
        using (ICryptoStreamWrapper cryptoStreamWrapper = _cryptoStreamProvider.CreateInputStream(cipherStream, transform))
        using (var plainDataStream = new MemoryStream())
        {
            int c;
            var buffer = new byte[32767];

            // Read returns 0 only at the end of the cipher data. Padding is stripped, so the
            // output has the original plaintext length. A wrong key or IV can throw
            // CryptographicException on the last block.
            while (0 < (c = cryptoStreamWrapper.Read(buffer, 0, buffer.Length)))
            {
                plainDataStream.Write(buffer, 0, c);
            }

            plainDataArray = plainDataStream.ToArray();
        }

        return plainDataArray;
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
        // The setter throws if the length is not a valid key size for the algorithm.
        set { _algorithm.Key = value; }
    }

    /// <summary>
    /// Gets the initialization vector.
    /// </summary>
    public byte[] IV
    {
        get { return _algorithm.IV; }
        // Must be exactly one block long.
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
        // Builds a new encryptor from the algorithm's current Key and IV, replacing the one cached
        // by GetEncryptor.
        _encryptor = _algorithm.CreateEncryptor();
    }

    /// <summary>
    /// Gets the encryptor.
    /// </summary>
    /// <returns></returns>
    private ICryptoTransform GetEncryptor()
    {
        // Created on first use and reused afterwards, so it keeps the Key and IV that were current
        // at that moment.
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
        // Clear disposes the algorithm and zeroes its key and IV, so this protector cannot be used
        // afterwards.
        _algorithm.Clear();
    }
}
