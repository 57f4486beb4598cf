/*
 * Registers a URL reservation with http.sys so that a given security descriptor controls who may
 * listen on a URL prefix. ReserveUrl initializes the HTTP API in configuration mode, marshals the
 * prefix and descriptor strings into an unmanaged HTTP_SERVICE_CONFIG_URLACL_SET block, and asks
 * http.sys to store it. If the prefix is already reserved, that reservation is deleted and written
 * again. The unmanaged block is freed and the API terminated before any error is reported. A
 * nonzero status then becomes an exception whose text comes from GetErrorMessage via
 * FormatMessage.
 */
using System;
using System.Runtime.InteropServices;

namespace TalraLio.WcfServices.Common {
    public class HttpApiWrapper : IHttpApiWrapper {

        // added for reserving url used for service endpoint
        private enum HTTP_SERVICE_CONFIG_ID {
            /// <summary>
            /// Members take the implicit values 0 to 3 and are passed straight to httpapi.dll, so
            /// their order must match the native enumeration; ReserveUrl relies on
            /// HttpServiceConfigUrlAclInfo having the value 2.
            /// </summary>
            HttpServiceConfigIPListenList,
            HttpServiceConfigSSLCertInfo,
            HttpServiceConfigUrlAclInfo,
            HttpServiceConfigMax
        }

        // added for reserving url used for service endpoint
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        private struct HTTPAPI_VERSION {
            public ushort HttpApiMajorVersion;
            public ushort HttpApiMinorVersion;

            /// <summary>
            /// Passed by value to HttpInitialize; ReserveUrl asks for version 1.0.
            /// </summary>
            public HTTPAPI_VERSION(ushort majorVersion, ushort minorVersion) {
                HttpApiMajorVersion = majorVersion;
                HttpApiMinorVersion = minorVersion;
            }
        }

        /// <summary>
        /// Only the two statuses ReserveUrl tests are named; ReserveUrl treats any other nonzero
        /// result as failure.
        /// </summary>
        private enum ErrorCodes {
            NOERROR = 0,
            ERROR_ALREADY_EXISTS = 183
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct HTTP_SERVICE_CONFIG_URLACL_KEY {
            /// <summary>
            /// Marshalled as a pointer to a null-terminated UTF-16 copy of the string, which
            /// StructureToPtr allocates and DestroyStructure releases.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pUrlPrefix;
        }

        #region for http.sys dll calls

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct HTTP_SERVICE_CONFIG_URLACL_PARAM {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pStringSecurityDescriptor;
        }

        /// <summary>
        /// Selects the configuration part of the HTTP API, which the set and delete calls need;
        /// ReserveUrl passes the same flag to both HttpInitialize and HttpTerminate.
        /// </summary>
        private const UInt32 HTTP_INITIALIZE_CONFIG = 0x00000002;
        #endregion

        // added for reserving url used for service endpoint
        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern UInt32 HttpSetServiceConfiguration(IntPtr ServiceIntPtr, HTTP_SERVICE_CONFIG_ID ConfigId, IntPtr pConfigInformation, UInt32 ConfigInformationLength, IntPtr pOverlapped);

        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern UInt32 HttpInitialize(HTTPAPI_VERSION Version, UInt32 Flags, IntPtr pReserved);

        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern UInt32 HttpDeleteServiceConfiguration(IntPtr ServiceIntPtr, HTTP_SERVICE_CONFIG_ID ConfigId, IntPtr pConfigInformation, UInt32 ConfigInformationLength, IntPtr pOverlapped);

        [DllImport("httpapi.dll", SetLastError = true)]
        internal static extern UInt32 HttpTerminate(UInt32 Flags, IntPtr pReserved);

        // added to get error msg from error code, used for reserving url used by service endpoint
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern uint FormatMessage(uint dwFlags, IntPtr lpSource, uint dwMessageId, uint dwLanguageId, [MarshalAs(UnmanagedType.LPTStr)] ref string lpBuffer, int nSize, IntPtr[] Arguments);

        // added for reserving url used for service endpoint
        private struct HTTP_SERVICE_CONFIG_URLACL_SET {
            /// <summary>
            /// Each field is a struct holding one string pointer, so the native block is two
            /// consecutive pointers: the URL prefix key, then the descriptor parameter.
            /// </summary>
            public HTTP_SERVICE_CONFIG_URLACL_KEY KeyDesc;
            public HTTP_SERVICE_CONFIG_URLACL_PARAM ParamDesc;
        }

        // added for reserving url used for service endpoint
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        internal struct SECURITY_DESCRIPTOR {
            public byte revision;
            public byte size;
            public short control;
            public IntPtr owner;
            public IntPtr group;
            public IntPtr sacl;
            public IntPtr dacl;
        }

        #region added for reserving url used for service endpoint
        public void ReserveUrl(string networkUrl, string securityDescriptor) {

            // On a nonzero result the whole reservation block is skipped, and that code falls
            // through to the exception at the end.
            UInt32 result = HttpInitialize(new HTTPAPI_VERSION(1, 0), HTTP_INITIALIZE_CONFIG, IntPtr.Zero);

            if (result == 0) {
                HTTP_SERVICE_CONFIG_URLACL_SET config = new HTTP_SERVICE_CONFIG_URLACL_SET();
                config.KeyDesc.pUrlPrefix = networkUrl;
                config.ParamDesc.pStringSecurityDescriptor = securityDescriptor;
                

                // The size comes from the marshalled layout of two pointers, and the same size is
                // passed to every http.sys call below.
                IntPtr pConfig = Marshal.AllocHGlobal(Marshal.SizeOf(config));
                // fDeleteOld is false because the freshly allocated buffer holds no earlier
                // strings to free.
                Marshal.StructureToPtr(config, pConfig, false);

                result = HttpSetServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigUrlAclInfo, pConfig, (uint)Marshal.SizeOf(config), IntPtr.Zero);

                // An existing reservation for the prefix, possibly with another descriptor, is
                // replaced by deleting it and setting again; if the delete fails, its code is what
                // gets reported.
                if (result == (int)ErrorCodes.ERROR_ALREADY_EXISTS) {
                    // delete existing reservation
                    result = HttpDeleteServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigUrlAclInfo, pConfig, (uint)Marshal.SizeOf(config), IntPtr.Zero);
                    if (result == 0) {
                        result = HttpSetServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigUrlAclInfo, pConfig, (uint)Marshal.SizeOf(config), IntPtr.Zero);
                    }
                }

                // DestroyStructure frees the string copies made by StructureToPtr before the block
                // itself is freed, and both happen before the exception below, so they are
                // released on the failure path too.
                if (pConfig != IntPtr.Zero) {
                    Marshal.DestroyStructure(pConfig, typeof(HTTP_SERVICE_CONFIG_URLACL_SET));
                    Marshal.FreeHGlobal(pConfig);
                }
                // HttpTerminate's own status is not checked, so result still holds the status of
                // the last set or delete call.
                HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            }

            // Reached both when HttpInitialize failed and when a set or delete failed.
            if (result != 0) {
                throw new Exception(String.Format("Failed to reserve the Url, Error:" + GetErrorMessage(result)));
            }
        }

        #endregion

        /// <summary>
        /// Asks FormatMessage for the system text of errorCode, with the buffer allocated by the
        /// call; if no text is produced, the empty initial buffer is returned and the exception
        /// message ends after "Error:".
        /// </summary>
        internal static string GetErrorMessage(uint errorCode) {
            IntPtr lpSource = new IntPtr();
            string buffer = String.Empty;
            FormatMessage((uint)(0x00000100 | 0x00001000 | 0x00000200), lpSource, errorCode,
                            0, ref buffer, 512, null);
            return buffer;
        }
    }
}
