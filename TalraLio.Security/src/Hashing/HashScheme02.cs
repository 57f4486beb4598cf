/*
 * Scheme "02" is a single SHA-256 round over the input with the salt appended; its results carry
 * the prefix $02$.
 */
using System.Collections.Generic;

namespace TalraLio.Security.Hashing;

public class HashScheme02 : HashSchemeBase
{
    public override string InternalSchemeID
    {
        get { return "02"; }
    }

    public override IEnumerable<HashRule> GetHashRules()
    {
        return new List<HashRule>()
        {
            new HashRule() { HashAlgorithm = new SHA256Hash() }
        };
    }
}
