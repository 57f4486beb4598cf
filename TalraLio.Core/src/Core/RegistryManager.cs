/*
 * Reads string values from HKEY_LOCAL_MACHINE and HKEY_CURRENT_USER and writes them to
 * HKEY_CURRENT_USER. The methods are virtual, so a subclass can replace the registry access.
 */
using TalraLio.NetCommon;
using Microsoft.Win32;
using System;

/// <summary>
/// Helper utilities to manage registry read/write
/// </summary>
/// 
namespace TalraLio.Core
{
    public class RegistryManager
    {
        public virtual string GetHKLMStringValue(string keyPath, string valueName)
        {
            string retVal = "";
            try
            {
                using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(keyPath, false))
                {
                    if (rk != null)
                    {
                        // A missing key, a missing value or a value that is not a string all give
                        // an empty string.
                        retVal = rk.GetValue(valueName, "") as string ?? "";
                        rk.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Read failures such as access errors are logged rather than thrown. Callers get
                // an empty string and cannot tell a failure from a missing value.
                string msg = string.Format("Error reading registry value key: '{0}', value: '{1}'\r\nException: {2}", keyPath, valueName, ex.Message);
                CalriNor.Error(msg);
            }
            return retVal;
        }
        
        public virtual string GetHKCUStringValue(string keyPath, string valueName)
        {
            string retVal = "";
            try
            {
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(keyPath, false))
                {
                    if (rk != null)
                    {
                        retVal = rk.GetValue(valueName, "") as string ?? "";
                        rk.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = string.Format("Error reading registry value key: '{0}', value: '{1}'\r\nException: {2}", keyPath, valueName, ex.Message);
                CalriNor.Error(msg);
            }
            return retVal;
        }

        public virtual void SetHKCUStringValue(string keyPath, string valuename, string value)
        {
            // Unlike the reads, this has no try block, so registry errors reach the caller. The
            // key is created if it is missing.
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                rk.SetValue(valuename, value);
            }
        }
    }
}
