/*
 * Checks PasswordHash across its three schemes. A stored hash starts with its scheme's prefix, and
 * GetHashScheme reads that prefix back, so the same password and salt hash to the identical string
 * again. The default scheme is pinned to an exact SHA-256 formula.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using TalraLio.Security.Hashing;
using Xunit;

namespace TalraLio.Tests.Security
{
    public class PasswordHashTests
    {
        [Theory]
        [InlineData(typeof(HashScheme02), "$02$")]
        [InlineData(typeof(HashScheme01), "$01$")]
        [InlineData(typeof(HashSchemeLegacy), "")]
        public void StoredHashVerifiesAndItsSchemeIsDetected(Type schemeType, string prefix)
        {
            var hash = new PasswordHash(new HashSchemeProvider());
            var salt = Guid.NewGuid();
            var stored = hash.HashPassword("Pa55word", salt, (IHashScheme)Activator.CreateInstance(schemeType));

            // The legacy scheme has an empty prefix, so this check always holds for it, and
            // detection must rely on the hash itself.
            Assert.StartsWith(prefix, stored);
            Assert.True(hash.IsPasswordHashed(stored));
            var scheme = hash.GetHashScheme(stored);
            Assert.IsType(schemeType, scheme);
            Assert.Equal(stored, hash.HashPassword("Pa55word", salt, scheme));
            // A one-letter change in the password must change the hash.
            Assert.NotEqual(stored, hash.HashPassword("Pa55wort", salt, scheme));
        }

        [Fact]
        public void DefaultSchemeIsSaltedSha256AndPlainPasswordsAreNotHashed()
        {
            var hash = new PasswordHash();
            var salt = Guid.NewGuid();
            using var sha = SHA256.Create();
            // The default hash is "$02$" followed by the Base64 SHA-256 of the UTF-8 bytes of the
            // password and then the salt in its 32-digit "N" form.
            var expected = "$02$" + Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("secret" + salt.ToString("N"))));

            Assert.Equal(expected, hash.HashPassword("secret", salt));
            // A plain password has no scheme form, so it is not taken for a hash.
            Assert.False(hash.IsPasswordHashed("secret"));
            // An empty password gives an empty string, not a hash.
            Assert.Equal("", hash.HashPassword("", salt));
        }
    }
}
