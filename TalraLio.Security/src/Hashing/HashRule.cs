/*
 * One hashing step of a scheme: which hash to use, how many rounds and whether to append salt; the
 * defaults are one salted round.
 */
namespace TalraLio.Security.Hashing;

public class HashRule
{
    public IHash HashAlgorithm { get; set; }

    public int HashCount { get; set; }

    public bool ShouldSalt { get; set; }

    public HashRule()
    {
        HashCount = 1;
        ShouldSalt = true;
    }
}
