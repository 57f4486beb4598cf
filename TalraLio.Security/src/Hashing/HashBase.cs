/*
 * Base for IHash implementations: a subclass sets HashAlgorithm in its constructor, and these
 * methods use it to digest a byte array or a whole stream.
 */
using System.IO;
using System.Security.Cryptography;

namespace TalraLio.Security.Hashing;

public abstract class HashBase : IHash
{
    public HashAlgorithm HashAlgorithm { get; protected set; }

    public virtual byte[] HashBytes(byte[] bytes)
    {
        return HashAlgorithm.ComputeHash(bytes);
    }

    public byte[] ComputeHash(Stream stream)
    {
        return HashAlgorithm.ComputeHash(stream);
    }

    public void Dispose()
    {
        // Does nothing if HashAlgorithm was never set.
        HashAlgorithm?.Dispose();
    }
}
