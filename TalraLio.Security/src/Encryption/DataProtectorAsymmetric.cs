/*
 * Base for protectors backed by an asymmetric algorithm whose key is loaded once, at construction,
 * from the XML string returned by the key provider. Subclasses perform the actual encrypt and
 * decrypt calls.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;

namespace TalraLio.Security.Encryption;

public abstract class DataProtectorAsymmetric : DataProtectorBase
{
    protected readonly AsymmetricAlgorithm _algorithm;

    protected DataProtectorAsymmetric(AsymmetricAlgorithm algorithm, IKeyProvider keyProvider)
    {
        if (algorithm == null)
        {
            throw new ArgumentNullException("algorithm");
        }

        if (keyProvider == null)
        {
            throw new ArgumentNullException("keyProvider");
        }

        _algorithm = algorithm;
        // Malformed XML makes this throw; Decrypt works only if the XML includes the private key.
        _algorithm.FromXmlString(keyProvider.GetKey());
    }

    public override void Dispose()
    {
        _algorithm.Clear();
    }
}
