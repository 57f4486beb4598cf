/*
 * Thin ICryptoStreamWrapper over a CryptoStream that forwards reads and writes to it and disposes
 * it.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption;

public class CryptoStreamWrapper : ICryptoStreamWrapper
{
    private CryptoStream _cryptoStream;

    public CryptoStreamWrapper(CryptoStream stream)
    {
        _cryptoStream = stream;
    }

    public void Dispose()
    {
        // In write mode, disposing the CryptoStream writes the final padded block, so encrypted
        // output is complete only after this call.
        _cryptoStream.Dispose();
        _cryptoStream = null;
    }

    public void Write(byte[] buffer, int offset, int count)
    {
        _cryptoStream.Write(buffer, offset, count);
    }

    public int Read(byte[] buffer, int offset, int count)
    {
        return _cryptoStream.Read(buffer, offset, count);
    }
}
