/*
 * Fills byte arrays with random bytes, optionally all nonzero.
 */
using System.Security.Cryptography;

namespace TalraLio.Core.Wrappers
{
    public interface IRandomNumberGenerator
    {
        void GetBytes(byte[] data);

        void GetNonZeroBytes(byte[] data);
    }
}
