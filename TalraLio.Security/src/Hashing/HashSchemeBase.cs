/*
 * Runs a scheme's hash rules in order, each rule's output feeding the next, and recognises stored
 * hashes by the scheme's $id$ prefix.
 */
using System.Collections.Generic;
using TalraLio.NetCommon;

namespace TalraLio.Security.Hashing;

public abstract class HashSchemeBase : IHashScheme
{
    public abstract string InternalSchemeID { get; }

    public abstract IEnumerable<HashRule> GetHashRules();
    
    public byte[] HashBytes(byte[] bytes, byte[] salt)
    {
        var toHash = bytes;

        if (toHash != null)
        {
            // The rules are fetched again on every call. Example for scheme 01 with a 32-byte
            // salt: password bytes, then 16 MD5 bytes, then 48 bytes with the salt added, then 32
            // SHA-256 bytes.
            foreach (var rule in GetHashRules())
            {
                var hashAlgorithm = rule.HashAlgorithm;
                if (hashAlgorithm == null)
                {
                    throw new BHException("No algorithm has been configured for the hash rule");
                }

                // The salt goes after the current bytes; a null salt skips salting for every rule.
                if (salt != null && rule.ShouldSalt)
                {
                    var saltedBytes = new List<byte>(toHash);
                    saltedBytes.AddRange(salt);
                    toHash = saltedBytes.ToArray();
                }

                // A HashCount of 0 or less leaves the bytes unhashed for this rule.
                for (var i = 0; i < rule.HashCount; i++)
                {
                    toHash = hashAlgorithm.HashBytes(toHash);
                }
            }
        }

        // Returns null for null input, and the input unchanged when there are no rules.
        return toHash;
    }

    public string SchemeId
    {
        // Example: InternalSchemeID "02" gives "$02$".
        get { return string.Format("${0}$", InternalSchemeID); }
    }

    public virtual bool Supports(string password)
    {
        // A prefix match alone decides support; the rest of the text is not checked.
        return password != null && password.StartsWith(string.Format("{0}", SchemeId));
    }
}
