/*
 * Checks the three kinds of data protector each factory makes: symmetric ones from a key and IV,
 * RSA ones from an XML key supplied by an IKeyProvider, and DPAPI ones bound to the current user
 * and optional entropy. Most checks encrypt with one protector and decrypt with another built
 * separately, so they pass only when both share the key material. TryDecrypt turns a
 * CryptographicException into null, so a mismatch can be asserted without the throw failing the
 * test.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using TalraLio.Security.Encryption;
using TalraLio.Security.Encryption.Legacy;
using Xunit;
using Factory = TalraLio.Security.Encryption.DataProtectorFactory;
using LegacyFactory = TalraLio.Security.Encryption.Legacy.DataProtectorFactory;

namespace TalraLio.Tests.Security
{
    public class DataProtectionTests
    {
        /// <summary>
        /// Hands the protector a fixed key string, which here is an RSA key in XML.
        /// </summary>
        private class KeyProvider : IKeyProvider
        {
            private readonly string _key;
            public KeyProvider(string key) { _key = key; }
            public string GetKey() => _key;
        }

        private static string TryDecrypt(IDataProtector protector, string cipherText)
        {
            try { return protector.Decrypt(cipherText); }
            catch (CryptographicException) { return null; }
        }

        [Fact]
        public void SymmetricProtectorsWithTheSameKeyReadEachOthersData()
        {
            var factory = new Factory();
            // 32 key bytes and a 16-byte IV, matching AES-256 with its 128-bit block.
            var key = Encoding.ASCII.GetBytes("0123456789abcdef0123456789abcdef");
            var iv = Encoding.ASCII.GetBytes("fedcba9876543210");
            using var writer = factory.CreateSymmetric(key, iv);
            // The reader is built from a RijndaelManaged with the same key and IV, which shows the
            // two factory overloads agree.
            using var reader = factory.CreateSymmetric(new RijndaelManaged { Key = key, IV = iv });
            // With no arguments the protector has its own key. Decrypting the writer's text must
            // then either throw, giving null, or give other text.
            using var stranger = factory.CreateSymmetric();

            var cipherText = writer.Encrypt("site secret");
            Assert.NotEqual("site secret", cipherText);
            Assert.Equal("site secret", reader.Decrypt(cipherText));
            Assert.NotEqual("site secret", TryDecrypt(stranger, cipherText));
            Assert.Equal(new byte[] { 1, 2, 3 }, reader.Decrypt(writer.Encrypt(new byte[] { 1, 2, 3 })));
            Assert.Equal(key, ((IDataProtectorSymmetric)writer).Key);
            // A null string in gives null out, not an exception.
            Assert.Null(writer.Encrypt((string)null));
        }

        [Fact]
        public void RsaAndDpapiProtectorsRoundTrip()
        {
            var factory = new Factory();
            using var rsa = new RSACryptoServiceProvider(1024);
            // ToXmlString(false) exports only the public key, which is enough to encrypt.
            // ToXmlString(true) adds the private part that decryption needs.
            using var encryptOnly = factory.CreateAsymmetric(new KeyProvider(rsa.ToXmlString(false)));
            using var full = factory.CreateAsymmetric(new KeyProvider(rsa.ToXmlString(true)));
            Assert.Equal("rsa text", full.Decrypt(encryptOnly.Encrypt("rsa text")));

            var entropy = new byte[] { 9, 8, 7 };
            using var dpapi = factory.CreateDPAPI(DataProtectionScope.CurrentUser, entropy);
            var protectedText = dpapi.Encrypt("dpapi text");
            Assert.Equal("dpapi text", factory.CreateDPAPI(DataProtectionScope.CurrentUser, entropy).Decrypt(protectedText));
            // DPAPI data protected with entropy unprotects only with that same entropy, so a
            // protector without it fails.
            Assert.Null(TryDecrypt(factory.CreateDPAPI(DataProtectionScope.CurrentUser), protectedText));
        }

        [Fact]
        public void LegacyProtectorsRoundTripWithAGeneratedKey()
        {
            IDataProtectorFactory factory = new LegacyFactory();
            // Generate is deterministic and gives a 32-byte key, and the number 1234 and the
            // string "1234" give the same bytes.
            var key = KeyGeneratorAES.Generate(1234);
            Assert.Equal(32, key.Length);
            Assert.Equal(key, KeyGeneratorAES.Generate("1234"));

            // The legacy round trip succeeds without an IV from the caller on either side.
            using var writer = factory.CreateSymmetric(key, null);
            using var reader = factory.CreateSymmetric(new RijndaelManaged { Key = key });
            Assert.Equal("legacy text", reader.Decrypt(writer.Encrypt("legacy text")));
            Assert.Equal(new byte[] { 4, 5, 6 }, reader.Decrypt(writer.Encrypt(new byte[] { 4, 5, 6 })));
            Assert.NotEqual("legacy text", TryDecrypt(factory.CreateSymmetric(), writer.Encrypt("legacy text")));

            using var dpapi = factory.CreateDPAPI(DataProtectionScope.CurrentUser);
            Assert.Equal("legacy dpapi", dpapi.Decrypt(dpapi.Encrypt("legacy dpapi")));
            using var rsa = new RSACryptoServiceProvider(1024);
            // A single protector holding the full key both encrypts and decrypts.
            using var asymmetric = factory.CreateAsymmetric(new KeyProvider(rsa.ToXmlString(true)));
            Assert.Equal("legacy rsa", asymmetric.Decrypt(asymmetric.Encrypt("legacy rsa")));
        }
    }
}
