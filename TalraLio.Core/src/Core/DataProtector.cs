/*
 * Protects strings with Windows DPAPI at machine scope, returns them as base64, and stores or
 * reads them as registry string values under LocalMachine or CurrentUser. The hive only decides
 * where the value lives; the protection scope is LocalMachine in both cases, so a CurrentUser
 * value is bound to the machine, not to the user. Registry writes and reads always use
 * DefaultEntropyString, so they pair only with each other or with Encrypt and Decrypt called with
 * that same entropy.
 */
using System.Text;
using System.Security.Cryptography;
using System;
using Microsoft.Win32;

namespace TalraLio.Core
{
    public class DataProtector : IDataEncrypt
    {
        /// <summary>
        /// Values already stored were protected with this entropy, so changing it makes them fail
        /// to decrypt.
        /// </summary>
        public const string DefaultEntropyString = "TalraLio Data Protection";

        /// <summary>
        /// Null or empty input returns "" instead of a protected blob, and Decrypt maps "" back to
        /// "". Any other value must be decrypted with the same entropy string on the same machine,
        /// or Unprotect throws CryptographicException.
        /// </summary>
        public virtual string Encrypt(string value, string entropyStr = DefaultEntropyString)
        {
            if (String.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var valueBytes = Encoding.UTF8.GetBytes(value);
            var entropyBytes = Encoding.UTF8.GetBytes(entropyStr);

            byte[] encryptedBytes =
                                   ProtectedData.Protect(valueBytes, entropyBytes,
                                                         DataProtectionScope.LocalMachine);
            return Convert.ToBase64String(encryptedBytes);

        }

        /// <summary>
        /// Non-base64 input makes Convert.FromBase64String throw FormatException before DPAPI is
        /// reached.
        /// </summary>
        public virtual string Decrypt(string value, string entropyStr = DefaultEntropyString)
        {
            if (String.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var valueBytes = Convert.FromBase64String(value);
            var entropyBytes = Encoding.UTF8.GetBytes(entropyStr);
            byte[] decryptedBytes =
                                   ProtectedData.Unprotect(valueBytes, entropyBytes,
                                                           DataProtectionScope.LocalMachine);
            return Encoding.UTF8.GetString(decryptedBytes);
        }

        #region IDataEncrypt Members

        /// <summary>
        /// Write the data to the registry using LMachine DataProtection.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="key">Registry subkey.</param>
        /// <param name="valueName">Value name.</param>
        public void WriteToLMRegistry(string data, string key, string valueName)
        {
            WriteToRegistry(Registry.LocalMachine, data, key, valueName);
        }
            
        /// <summary>
        /// Write the data to the registry using Current User DataProtection.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <param name="key">Registry subkey.</param>
        /// <param name="valueName">Value name.</param>
        public void WriteToCURegistry(string data, string key, string valueName)
        {
            WriteToRegistry(Registry.CurrentUser, data, key, valueName);
        }

        /// <summary>
        /// Read from the registry using LMachine DataProtection.
        /// </summary>
        /// <param name="key">Registry subkey.</param>
        /// <param name="valueName">Value name.</param>
        /// <returns>Data string.</returns>
        public string ReadFromLMRegistry(string key, string valueName)
        {
            return ReadFromRegistry(Registry.LocalMachine, key, valueName);
        }

        /// <summary>
        /// Read from the registry using Current User DataProtection.
        /// </summary>
        /// <param name="key">Registry subkey.</param>
        /// <param name="valueName">Value name.</param>
        /// <returns>Data string.</returns>
        public string ReadFromCURegistry(string key, string valueName)
        {
            return ReadFromRegistry(Registry.CurrentUser, key, valueName);
        }

        /// <summary>
        /// Null or empty data deletes the stored value instead of storing ciphertext. CreateSubKey
        /// still creates the key path in that case. The GetValue check avoids the exception
        /// DeleteValue throws when the value is absent.
        /// </summary>
        private void WriteToRegistry(RegistryKey baseKey, string data, string key, string valueName)
        {
            if (String.IsNullOrEmpty(data))
            {
                using (var registryKey = baseKey.CreateSubKey(key))
                {
                    if (registryKey.GetValue(valueName) != null)
                    {
                        registryKey.DeleteValue(valueName);
                    }
                }
            }
            else
            {
                string protectedString = Encrypt(data, DefaultEntropyString);
                using (var registryKey = baseKey.CreateSubKey(key))
                {
                    registryKey.SetValue(valueName, protectedString);
                }
            }
        }

        /// <summary>
        /// A missing key, a missing value or a non-string value all return "". The as-cast turns a
        /// non-string into null, and this matches how WriteToRegistry treats empty data. Decryption
        /// runs after the key has been closed.
        /// </summary>
        private string ReadFromRegistry(RegistryKey baseKey, string key, string valueName)
        {
            string encryptedData;
            using (var registryKey = baseKey.OpenSubKey(key))
            {
                if (registryKey == null)
                {
                    return string.Empty;
                }
                encryptedData = registryKey.GetValue(valueName) as string;

                if (String.IsNullOrEmpty(encryptedData))
                {
                    return string.Empty;
                }
            }

            return Decrypt(encryptedData, DefaultEntropyString);
        }
        #endregion
    }
}
