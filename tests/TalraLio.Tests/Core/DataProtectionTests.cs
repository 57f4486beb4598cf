/*
 * Checks DataProtector and Encryption from TalraLio.Core: string protection with optional entropy,
 * protected values under HKEY_CURRENT_USER, saved logon details and password-based CPEncryption.
 * Each registry test writes under a fresh GUID-named key and deletes the whole tree in finally, so
 * runs never see each other's values.
 */
using System;
using System.Security.Cryptography;
using Microsoft.Win32;
using TalraLio.Core;
using DataProtector = TalraLio.Core.DataProtector;
using Xunit;

namespace TalraLio.Tests.Core;

public class DataProtectionTests
{
    [Fact]
    public void DataProtectorRoundTripsWithTheSameEntropyOnly()
    {
        var protector = new DataProtector();
        var secret = protector.Encrypt("pa55word");
        Assert.NotEqual("pa55word", secret);
        Assert.Equal("pa55word", protector.Decrypt(secret));
        // The entropy must match: the value protected with the default entropy fails to decrypt
        // with another one, raising CryptographicException or a subclass of it.
        Assert.ThrowsAny<CryptographicException>(() => protector.Decrypt(secret, "other entropy"));
        // Null and empty input map to an empty string rather than throwing.
        Assert.Equal("", protector.Encrypt(null));
        Assert.Equal("", protector.Decrypt(""));
    }

    [Fact]
    public void DataProtectorStoresProtectedValuesInTheRegistry()
    {
        var key = @"Software\TalraLio.Tests\" + Guid.NewGuid().ToString("N");
        var protector = new DataProtector();
        try
        {
            protector.WriteToCURegistry("hidden", key, "Value");
            // The stored value differs from the clear text, so the registry holds the protected
            // form.
            Assert.NotEqual("hidden", Registry.CurrentUser.OpenSubKey(key).GetValue("Value"));
            Assert.Equal("hidden", protector.ReadFromCURegistry(key, "Value"));

            // Writing an empty string removes the value. Reading it back, or reading from a key
            // that does not exist, gives an empty string.
            protector.WriteToCURegistry("", key, "Value");
            Assert.Null(Registry.CurrentUser.OpenSubKey(key).GetValue("Value"));
            Assert.Equal("", protector.ReadFromCURegistry(key, "Value"));
            Assert.Equal("", protector.ReadFromCURegistry(key + @"\None", "Value"));
        }
        finally
        {
            // Passing false keeps cleanup from throwing when the key was never created.
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }
    }

    /// <summary>
    /// The cases cover a short ID, a long dotted ID and non-ASCII text. The last case sets remember
    /// to false, after which the remembered flag reads false and both user and password read back
    /// as null.
    /// </summary>
    [Theory]
    [InlineData("bob", "secret", true)]
    [InlineData("a.much.longer.user.id", "x", true)]
    [InlineData("пользователь", "пароль", true)]
    [InlineData("bob", "secret", false)]
    public void LogonDetailsRoundTripUnderTheCurrentUserAndAreForgottenUnlessRemembered(string userId, string password, bool remember)
    {
        var key = @"Software\TalraLio.Tests\" + Guid.NewGuid().ToString("N");
        try
        {
            new Encryption().SaveCurrentUserLogonDetailsToRegistry(key, remember, userId, password);
            new Encryption().GetCurrentUserLogonDetailsFromRegistry(key, out var remembered, out var readUser, out var readPassword);
            Assert.Equal(remember, remembered);
            Assert.Equal(remember ? userId : null, readUser);
            Assert.Equal(remember ? password : null, readPassword);
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(key, false);
        }
    }

    [Fact]
    public void CPEncryptionRoundTripsWithThePassword()
    {
        var cipher = Encryption.CPEncryption.Encrypt("clear text", "password");
        Assert.NotEqual("clear text", cipher);
        Assert.Equal("clear text", Encryption.CPEncryption.Decrypt(cipher, "password"));
        // A wrong password makes decryption throw.
        Assert.ThrowsAny<CryptographicException>(() => Encryption.CPEncryption.Decrypt(cipher, "wrong"));
    }
}
