/*
 * Hashes passwords with a GUID salt and identifies the scheme of a stored hash; the class is
 * exposed to COM. The provider supplies the scheme: its default for new hashes, or the one
 * matching a stored value. Password and salt are turned into bytes and hashed by the scheme. The
 * result is the scheme prefix plus Base64, or for the legacy scheme the plain 40-character text.
 */
using TalraLio.NetCommon;
using System;
using System.Security.Cryptography;
using System.Text;

namespace TalraLio.Security.Hashing;

[System.Runtime.InteropServices.GuidAttribute("4BA297AC-D5A4-4D61-9BBA-FA69CDB93547")]
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
[System.Runtime.InteropServices.ComVisible(true)]
public class PasswordHash : IPasswordHash
{
    private readonly IHashSchemeProvider _hashSchemeProvider;
  
    public PasswordHash(IHashSchemeProvider hashSchemeProvider)
    {
        _hashSchemeProvider = hashSchemeProvider;
    }

    public PasswordHash()
        : this(new HashSchemeProvider())
    {
    }

    public bool IsPasswordHashed(string password)
    {
        // True when the provider finds a scheme whose prefix or format matches.
        return GetHashScheme(password) != null;
    }

    public string HashPassword(string password, Guid salt)
    {
        return HashPassword(password, salt, _hashSchemeProvider.DefaultScheme);
    }

    public string HashPassword(string password, Guid salt, IHashScheme hashScheme)
    {
        if (hashScheme == null)
        {
            throw new BHException("Unable to hash the password as no hashing scheme was supplied");
        }
        
        if (string.IsNullOrEmpty(password))
        {
            // Null and empty passwords come back unchanged and without a prefix, so
            // IsPasswordHashed reports them as not hashed.
            return password;
        }

        // Example with scheme 02: the salt becomes the UTF-8 bytes of its 32-digit "N" text, and
        // SHA-256 of password plus salt gives 32 bytes. The result is "$02$" followed by 44 Base64
        // characters.
        var hashedBytes = hashScheme.HashBytes(GetBytes(password, hashScheme), GetBytes(salt, hashScheme));

        return string.Format("{0}{1}", hashScheme.SchemeId, GetString(hashedBytes, hashScheme));
    }

    public IHashScheme GetHashScheme(string storedPassword)
    {
        return _hashSchemeProvider.GetHashScheme(storedPassword);
    }

    private byte[] GetBytes(string text, IHashScheme hashScheme)
    {
        if (text != null)
        {
            // The legacy scheme uses the system default code page and the others use UTF-8, so the
            // same password can give different bytes under different schemes.
            var encoding = hashScheme is HashSchemeLegacy ? Encoding.Default : Encoding.UTF8;
            return encoding.GetBytes(text);
        }

        return null;
    }

    private byte[] GetBytes(Guid guid, IHashScheme hashScheme)
    {
        return GetBytes(guid.ToString("N"), hashScheme);
    }

    private string GetString(byte[] hashedBytes, IHashScheme hashScheme)
    {
        // Legacy hash bytes are already hex text, so they are decoded back to that text; the
        // binary digests of the other schemes are Base64-encoded.
        return hashScheme is HashSchemeLegacy ? Encoding.Default.GetString(hashedBytes) : Convert.ToBase64String(hashedBytes);
    }
}
