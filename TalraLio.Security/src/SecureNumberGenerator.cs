/*
 * Produces cryptographically random byte arrays from the platform generator; a site id is 32 such
 * bytes.
 */
using System.Security.Cryptography;
using TalraLio.NetCommon;

namespace TalraLio.Security;

public class SecureNumberGenerator : ISecureNumberGenerator
{
    private const int SiteIdSize = 32;
    
    public byte[] Create(uint size)
    {
        // A size of 0 gives an empty array.
        var result = new byte[size];
        
        RandomNumberGenerator.Create().GetBytes(result);
        
        return result;
    }
    
    public byte[] CreateSiteId()
    {
        return Create(SiteIdSize);
    }
}
