/*
 * Turns a numeric error code into message text with the Win32 FormatMessage call. It first
 * searches the message table of BHMessageFile.dll, loaded from the assembly load directory,
 * together with the system table. If that fails it searches the system table alone. The fallback
 * is "Unknown error : 0x" plus the code in lowercase hex, so 255 gives "Unknown error : 0xff".
 */
using TalraLio.Core.Properties;
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace TalraLio.Core
{
    public static class SystemErrorCodes
    {
        private const uint FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x000000100;
        private const uint FORMAT_MESSAGE_IGNORE_INSERTS = 0x000000200;
        private const uint FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
        private const uint FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;


        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern uint FormatMessage(
            uint dwFlags,
            IntPtr lpSource,
            uint dwMessageId,
            uint dwLanguageId,
            ref IntPtr lpBuffer,
            uint nSize,
            IntPtr pArguments);

        //LoadLibrary - used to load BHMessageFile so FormatMessage can read its message table
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FreeLibrary(IntPtr hModule);

        public static string DecodeErrorNumber(uint errorCode)
        {
            IntPtr lpMsgBuf = IntPtr.Zero;
            string retVal = "Unknown error : 0x" + Convert.ToString(errorCode, 16);
            
            // First we try to find the message in our TalraLio
            // BHMessageFile (EventMessagetable) 
            var msgFileLib = LoadLibrary(Path.Combine(ApplicationInformation.AssemblyLoadDirectory, @"BHMessageFile.dll"));
            try
            {
                uint len = 0;

                // ALLOCATE_BUFFER makes FormatMessage allocate the text itself and store its
                // address in lpMsgBuf, which is why the size argument is 0. The return value is
                // the character count, or 0 on failure. IGNORE_INSERTS leaves %1-style
                // placeholders as plain text, since no arguments are passed.
                len = FormatMessage(
                    FORMAT_MESSAGE_FROM_HMODULE |
                    FORMAT_MESSAGE_FROM_SYSTEM |
                    FORMAT_MESSAGE_IGNORE_INSERTS |
                    FORMAT_MESSAGE_ALLOCATE_BUFFER,
                    msgFileLib,
                    errorCode,
                    0,
                    ref lpMsgBuf,
                    0,
                    IntPtr.Zero);

                if (len == 0)
                {
                    len = FormatMessage(
                        FORMAT_MESSAGE_FROM_SYSTEM |
                        FORMAT_MESSAGE_ALLOCATE_BUFFER |
                        FORMAT_MESSAGE_IGNORE_INSERTS,
                        IntPtr.Zero,
                        errorCode,
                        0,
                        ref lpMsgBuf,
                        0,
                        IntPtr.Zero);
                }

                if (len != 0)
                {
                    retVal = Marshal.PtrToStringAnsi(lpMsgBuf);
                    Marshal.FreeHGlobal(lpMsgBuf);

                    // Cuts the text from its last line break onward, so "Text.\r\n" becomes
                    // "Text.".
                    int last = retVal.LastIndexOf(Environment.NewLine);
          
                    if (last != -1)
                    {
                        retVal = retVal.Remove(last);
                    }
                }
            }
            catch (Exception) { }
            finally
            {
                // Runs on every path, including after a swallowed exception, so the library loaded
                // above is always released. In that case the fallback text is returned.
                FreeLibrary(msgFileLib);
            }

            return retVal;
        }
    }
}
