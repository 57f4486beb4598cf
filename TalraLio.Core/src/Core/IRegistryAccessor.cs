/*
 * Declares registry access by root key, subkey path and value name, for string and binary values
 * and for listing names.
 */
using Microsoft.Win32;

namespace TalraLio.Core
{
    public interface IRegistryAccessor
    {
        string Read(RegistryKey root, string key, string name);
        void Write(RegistryKey root, string key, string name, string value);
        byte[] ReadBinary(RegistryKey root, string key, string name);
        void WriteBinary(RegistryKey root, string key, string name, byte[] value);
        string[] GetValueNames(RegistryKey root, string key);
        string[] GetSubKeyNames(RegistryKey root, string key);
    }
}
