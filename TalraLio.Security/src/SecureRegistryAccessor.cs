/*
 * Wraps another IRegistryAccessor so that registry values are stored encrypted. String and binary
 * values pass through the data protector before they are written, and are decrypted after they are
 * read. Value and subkey names are not encrypted, so the listing calls pass straight through.
 */
using Microsoft.Win32;
using TalraLio.Core;
using TalraLio.Security.Encryption;

namespace TalraLio.Security;

public partial class SecureRegistryAccessor : IRegistryAccessor
{
    private readonly IDataProtector _dataProtector;
    private readonly IRegistryAccessor _registryAccess;

    public SecureRegistryAccessor(IDataProtector dataProtector)
        : this(dataProtector, new RegistryAccessor())
    {
    }

    public SecureRegistryAccessor(IDataProtector dataProtector, IRegistryAccessor registryAccess)
    {
        _dataProtector = dataProtector;
        _registryAccess = registryAccess;
    }

    public string Read(RegistryKey root, string key, string name)
    {
        var text = _registryAccess.Read(root, key, name);

        // The stored string must be Encrypt output from an equivalent protector, or decryption
        // fails.
        return _dataProtector.Decrypt(text);
    }

    public void Write(RegistryKey root, string key, string name, string value)
    {
        var text = _dataProtector.Encrypt(value);

        _registryAccess.Write(root, key, name, text);
    }

    public byte[] ReadBinary(RegistryKey root, string key, string name)
    {
        var binary = _registryAccess.ReadBinary(root, key, name);

        // With a DPAPI protector, the bytes decrypt only under the same scope and entropy; for
        // CurrentUser scope, only for the Windows user who wrote them.
        return _dataProtector.Decrypt(binary);
    }

    public void WriteBinary(RegistryKey root, string key, string name, byte[] value)
    {
        var binary = _dataProtector.Encrypt(value);

        _registryAccess.WriteBinary(root, key, name, binary);
    }

    public string[] GetValueNames(RegistryKey root, string key)
    {
        return _registryAccess.GetValueNames(root, key);
    }

    public string[] GetSubKeyNames(RegistryKey root, string key)
    {
        return _registryAccess.GetSubKeyNames(root, key);
    }
}
