/*
 * Maps a HashType to a new hash object; each call returns a fresh instance, which the caller owns
 * and must dispose.
 */
using System;

namespace TalraLio.Security.Hashing;

public class HashProvider : IHashProvider
{
    public IHash Create(HashType algorithm)
    {
        switch (algorithm)
        {
            case HashType.MD5:
                return new MD5Hash();
            case HashType.SHA256:
                return new SHA256Hash();
            default:
                // Any other HashType value throws.
                throw new Exception("Unsupported hashing algorithm.");
        }
    }
}
