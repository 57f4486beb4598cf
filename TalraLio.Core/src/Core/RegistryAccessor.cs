/*
 * Reads and writes registry values of string, binary and DWORD kind under a caller-given root key
 * and subkey path. Reads open the subkey read-only, dispose it, and fall back to a default when
 * the subkey or value is missing. Every write goes through one helper, which creates the subkey if
 * needed.
 */
namespace TalraLio.Core
{
    using Microsoft.Win32;
    using System;

    /// <summary>
    /// Wraps some low-level calls to the registry. 
    /// </summary>
    public class RegistryAccessor : IRegistryAccessor
    {
        public string Read(RegistryKey root, string key, string name)
        {
            return ReadValue<string>(root, key, name, null);
        }

        public string Read(RegistryKey root, string key, string name, string defaultValue)
        {
            return ReadValue(root, key, name, defaultValue);
        }

        public void Write(RegistryKey root, string key, string name, string value)
        {
            // The cast to object makes overload resolution pick the private Write helper instead
            // of calling this method again.
            Write(root, key, name, value as object);
        }

        public byte[] ReadBinary(RegistryKey root, string key, string name)
        {
            byte[] val = new byte[0];

            using (var registryKey = root.OpenSubKey(key))
            {
                if (registryKey != null)
                {
                    // Returns null rather than the empty array when the subkey exists but the
                    // value does not. A value of another kind throws InvalidCastException.
                    val = (byte[])registryKey.GetValue(name);
                }
            }

            return val;
        }

        public void WriteBinary(RegistryKey root, string key, string name, byte[] value)
        {
            Write(root, key, name, value as object);
        }

        public int ReadDword(RegistryKey root, string key, string name)
        {
            return ReadValue<int>(root, key, name, 0);
        }

        public int ReadDword(RegistryKey root, string key, string name, int defaultValue)
        {
            return ReadValue<int>(root, key, name, defaultValue);
        }

        public void WriteDword(RegistryKey root, string key, string name, int value)
        {
            Write(root, key, name, value as object);
        }

        public string[] GetValueNames(RegistryKey root, string key)
        {
            // Null rather than an empty array means the subkey does not exist.
            string[] retVal = null;

            using (var registryKey = root.OpenSubKey(key))
            {
                if (registryKey != null)
                {
                    retVal = registryKey.GetValueNames();
                }
            }

            return retVal;
        }

        public string[] GetSubKeyNames(RegistryKey root, string key)
        {
            RegistryKey rk = root.OpenSubKey(key);
            string[] ret = null;
            if (rk != null)
            {
                ret = rk.GetSubKeyNames();
            }
            return ret;
        }

        private static T ReadValue<T>(RegistryKey root, string key, string name, T defaultValue)
        {
            T val = defaultValue;

            using (var registryKey = root.OpenSubKey(key))
            {
                if (registryKey != null)
                {
                    // GetValue returns defaultValue when the value is absent. A stored value of
                    // another kind, such as a string read through ReadDword, makes the cast throw
                    // InvalidCastException.
                    val = (T)registryKey.GetValue(name, defaultValue);
                }
            }

            return val;
        }

        private static void Write(RegistryKey root, string key, string name, Object value)
        {
            // CreateSubKey opens the subkey for writing, creating it and any missing parents
            // first. SetValue picks the registry kind from the .NET type, so an int is stored as a
            // DWORD and a byte[] as binary.
            using (var subKey = root.CreateSubKey(key))
            {
                subKey.SetValue(name, value);
            }
        }
    }
}
