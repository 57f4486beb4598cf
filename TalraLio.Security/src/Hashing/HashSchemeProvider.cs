/*
 * Holds the known schemes in priority order and picks the first whose prefix or format matches a
 * stored password; the first entry is also the scheme for new hashes.
 */
using System;
using System.Collections.Generic;

namespace TalraLio.Security.Hashing;

public class HashSchemeProvider : IHashSchemeProvider
{
    public IList<IHashScheme> HashSchemes { get; set; }

    public HashSchemeProvider()
    {
        // The order matters: HashScheme02 is first, so it becomes DefaultScheme.
        HashSchemes = new List<IHashScheme>()
        {
            new HashScheme02(),
            new HashScheme01(),        
            new HashSchemeLegacy()
        };
    }

    public IHashScheme GetHashScheme(string password)
    {
        IHashScheme hashScheme = null;

        foreach (var hashingSchemeStyle in HashSchemes)
        {
            if (hashingSchemeStyle.Supports(password))
            {
                hashScheme = hashingSchemeStyle;
                break;
            }
        }

        // With the default list, null means no scheme matched, which includes a null password.
        return hashScheme;
    }

    public IHashScheme DefaultScheme
    {
        get
        {
            // Null if the list has been emptied.
            return HashSchemes.Count <= 0 ? null : HashSchemes[0];
        }
    }
}
