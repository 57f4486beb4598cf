/*
 * Handles an unprefixed scheme that produces 40 hex characters. They are the 32-character
 * uppercase MD5 hex of the input, followed by the first 8 characters of the MD5 hex of that text.
 * Stored values are recognised by that exact shape.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace TalraLio.Security.Hashing;

public class HashSchemeLegacy : IHashScheme
{
    private readonly Regex _regularExpression = new Regex("^([a-fA-F0-9]){40}$");

    private readonly HashAlgorithm _hashAlgorithm = new MD5CryptoServiceProvider();

    public virtual byte[] HashBytes(byte[] bytes, byte[] salt)
    {
        var toHash = bytes;

        if (toHash != null)
        {
            var hash1 = HashBytes(toHash);
            // The second hash covers the hex text of the first, encoded with the system default
            // code page.
            var hash2 = HashBytes(System.Text.Encoding.Default.GetBytes(hash1));

            var hash = string.Concat(hash1, hash2.Substring(0, 8));

            toHash = System.Text.Encoding.Default.GetBytes(hash);
        }

        return toHash;
    }

    public bool Supports(string password)
    {
        // Matches exactly 40 hex digits in either case, so any stored value of that form is
        // treated as this scheme.
        return password != null && _regularExpression.IsMatch(password);
    }

    public string SchemeId
    {
        get { return string.Empty; }
    }

    private string HashBytes(byte[] bytes)
    {
        // BitConverter gives "AB-CD-..."; removing the dashes leaves 32 uppercase hex characters
        // for a 16-byte digest.
        return BitConverter.ToString(_hashAlgorithm.ComputeHash(bytes)).Replace("-", "");
    }
}
