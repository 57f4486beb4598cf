/*
 * IHash that computes MD5 digests of 16 bytes.
 */
using System.Security.Cryptography;

namespace TalraLio.Security.Hashing;

public class MD5Hash : HashBase
{
    public MD5Hash()
    {
        HashAlgorithm = new MD5CryptoServiceProvider();
    }
}
