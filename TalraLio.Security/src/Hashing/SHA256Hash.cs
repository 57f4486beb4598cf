/*
 * IHash that computes SHA-256 digests of 32 bytes.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Hashing;

public class SHA256Hash : HashBase
{
    public SHA256Hash()
    {
        HashAlgorithm = new SHA256Managed();
    }
}
