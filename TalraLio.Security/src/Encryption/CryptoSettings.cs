/*
 * Plain data holder passed to ICryptoProvider, naming the service and carrying the key and IV
 * bytes.
 */
using TalraLio.NetCommon;

namespace TalraLio.Security.Encryption;

public class CryptoSettings : ICryptoSettings
{
    public CryptoService CryptoService { get; set; }

    public byte[] KeyBytes { get; set; }

    public byte[] IVBytes { get; set; }
}
