using System;
using System.Runtime.InteropServices;
using System.Security;

namespace TalraLio.Core
{
    public static class SecureStringHelper
    {
        /// <summary>
        /// Returns the text of the secure string; when encrypt is set, it comes back protected with
        /// DataProtector's default entropy, as ConfigEditor stores encrypted settings.
        /// </summary>
        public static string SecureStringToString(SecureString value, bool encrypt)
        {
            var pointer = Marshal.SecureStringToGlobalAllocUnicode(value);
            try
            {
                var text = Marshal.PtrToStringUni(pointer);
                return encrypt ? new DataProtector().Encrypt(text) : text;
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(pointer);
            }
        }
    }
}
