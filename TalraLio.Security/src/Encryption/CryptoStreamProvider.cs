/*
 * Wraps a stream in a CryptoStream. Read mode pulls data from the source through the transform,
 * which the symmetric protector uses for decrypting. Write mode pushes data through the transform
 * into the destination, which it uses for encrypting.
 */
using System.IO;
using System.Security.Cryptography;

namespace TalraLio.Security.Encryption;

public class CryptoStreamProvider : ICryptoStreamProvider
{
    public ICryptoStreamWrapper CreateInputStream(Stream inputStream, ICryptoTransform transform)
    {
        return new CryptoStreamWrapper(new CryptoStream(inputStream, transform, CryptoStreamMode.Read));
    }

    public ICryptoStreamWrapper CreateOutputStream(Stream outputStream, ICryptoTransform transform)
    {
        return new CryptoStreamWrapper(new CryptoStream(outputStream, transform, CryptoStreamMode.Write));
    }
}
