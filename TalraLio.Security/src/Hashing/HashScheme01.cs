/*
 * Scheme "01" takes MD5 of the unsalted input, then SHA-256 of that 16-byte digest with the salt
 * appended; its results carry the prefix $01$.
 */
using System.Collections.Generic;

namespace TalraLio.Security.Hashing;

public class HashScheme01 : HashSchemeBase
{
    public override string InternalSchemeID
    {
        get { return "01"; }
    }

    public override IEnumerable<HashRule> GetHashRules()
    {
        return new List<HashRule>()
        {
            new HashRule { HashAlgorithm = new MD5Hash(), ShouldSalt = false },
            new HashRule() { HashAlgorithm = new SHA256Hash() }
        };
    }
}
