/*
 * Adds string overloads on top of the byte methods: text is encoded as UTF-8, encrypted and
 * returned as Base64, and decryption runs the same steps in reverse.
 */
using System;
using System.Text;

namespace TalraLio.Security.Encryption;

public abstract class DataProtectorBase : IDataProtector
{
    public abstract byte[] Encrypt(byte[] plainText);

    public abstract byte[] Decrypt(byte[] cipherText);

    public virtual string Encrypt(string plainText)
    {
        if (plainText == null)
        {
            return null;
        }

        // Example: "hi" becomes 2 bytes; those are encrypted, and the cipher bytes become Base64
        // text.
        var bytes = Encoding.UTF8.GetBytes(plainText);

        bytes = Encrypt(bytes);

        return Convert.ToBase64String(bytes);
    }

    public virtual string Decrypt(string cipherText)
    {
        if (cipherText == null)
        {
            return null;
        }

        // Throws FormatException if the text is not valid Base64.
        var bytes = Convert.FromBase64String(cipherText);

        bytes = Decrypt(bytes);

        return Encoding.UTF8.GetString(bytes);
    }

    public virtual void Dispose()
    {
    }
}
