namespace TalraLio.WcfServices.Common
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography.X509Certificates;

    /// <summary>
    /// This class performs operation against the HTTP.sys API to configure which IP addresses are listening on which
    /// ssl ports and the corresponding certificate to use.  This is needed due to WCF self-hosting operating through
    /// HTTP.sys, which in turn utilizes the certificates in IIS.  For the self-hosted service to be accessed via SSL,
    /// we have to directly configure and manage the association between IP address/port and the certificate to use
    /// in HTTP.sys configuration.
    /// </summary>
    public static class HttpSSLPortConfiguration
    {
        /// <summary>
        /// HTTP_INITIALIZE_CONFIG flag from http.sys.h
        /// </summary>
        public const uint HTTP_INITIALIZE_CONFIG = 2u;

        /// <summary>
        /// SSL flag: use the DS mapper
        /// </summary>
        public const uint HTTP_SERVICE_CONFIG_SSL_FLAG_USE_DS_MAPPER = 1u;

        /// <summary>
        /// SSL flag: negotiate a client certificate
        /// </summary>
        public const uint HTTP_SERVICE_CONFIG_SSL_FLAG_NEGOTIATE_CLIENT_CERT = 2u;

        /// <summary>
        /// SSL flag: no raw filter
        /// </summary>
        public const uint HTTP_SERVICE_CONFIG_SSL_FLAG_NO_RAW_FILTER = 4u;

        /// <summary>
        /// HTTPAPI_VERSION is defined here: http://msdn.microsoft.com/en-us/library/aa364509(v=VS.85).aspx
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 2)]
        public struct HTTPAPI_VERSION
        {
            /// <summary>
            /// Major version number
            /// </summary>
            public ushort HttpApiMajorVersion;

            /// <summary>
            /// Minor version number
            /// </summary>
            public ushort HttpApiMinorVersion;

            /// <summary>
            /// Every call in this class passes version 1.0.
            /// </summary>
            public HTTPAPI_VERSION(ushort majorVersion, ushort minorVersion)
            {
                this.HttpApiMajorVersion = majorVersion;
                this.HttpApiMinorVersion = minorVersion;
            }
        }

        /// <summary>
        /// This is defined in http.sys.h and is our desired HTTP service configuration type since we are working with 'certs'.
        /// </summary>
        private enum HTTP_SERVICE_CONFIG_ID
        {
            HttpServiceConfigIPListenList = 0,
            HttpServiceConfigSSLCertInfo = 1,
            HttpServiceConfigUrlAclInfo = 2,
            HttpServiceConfigMax = 3,
        }

        /// <summary>
        /// SOCKADDR_IN from winsock2.h
        /// </summary>
        private struct SOCKADDR_IN
        {
            /// <summary>
            /// Address family; the remaining fields hold the port, the address bytes and padding
            /// </summary>
            public short sin_family;
            /// <summary>
            /// The port is held in network byte order and is converted with NetworkToHostOrder when
            /// read.
            /// </summary>
            public short _port0;
            /// <summary>
            /// The four IPv4 address bytes are in network order and are passed straight to the
            /// IPAddress constructor.
            /// </summary>
            public byte _addr0;
            public byte _addr1;
            public byte _addr2;
            public byte _addr3;
            /// <summary>
            /// The eight padding bytes bring the struct to 16 bytes, the size of an IPv4 socket
            /// address.
            /// </summary>
            public byte _zero8;
            public byte _zero1;
            public byte _zero2;
            public byte _zero3;
            public byte _zero4;
            public byte _zero5;
            public byte _zero6;
            public byte _zero7;
        }

        /// <summary>
        /// From http.sys.h
        /// </summary>
        public struct HTTP_SERVICE_CONFIG_IP_LISTEN_PARAM
        {
            public ushort AddrLength;
            public IntPtr pAddress;
        }

        /// <summary>
        /// Key identifying an SSL configuration entry.
        /// Look in http.sys.h for the actual structure
        /// </summary>
        public struct HTTP_SERVICE_CONFIG_SSL_KEY
        {
            /// <summary>
            /// Pointer to a caller allocated sock_addr struct. The ip address and port are used as a key to look up the entry matching this signature.
            /// </summary>
            public IntPtr pIpPort;
        }

        /// <summary>
        /// This struct is used for setting the parameters of the configuration for an ssl certificate.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct HTTP_SERVICE_CONFIG_SSL_PARAM
        {
            /// <summary>
            /// Length of the SHA-1 hash for the X509 cert.
            /// </summary>
            public int SslHashLength;

            /// <summary>
            /// Pass the SSL X509 certificate hash here. (SHA-1)
            /// </summary>
            public IntPtr pSslHash;

            /// <summary>
            /// Only the hash, its length and the store name are set by this class; the other fields
            /// are left at zero or null.
            /// </summary>
            public Guid AppId;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pSslCertStoreName;

            public uint DefaultCertCheckMode;
            public int DefaultRevocationFreshnessTime;
            public int DefaultRevocationUrlRetrievalTimeout;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pDefaultSslCtlIdentifier;

            [MarshalAs(UnmanagedType.LPWStr)]
            public string pDefaultSslCtlStoreName;

            public uint DefaultFlags;
        }

        /// <summary>
        /// This structure is passed to HttpQueryServiceConfiguration to look up registered entries, either exactly or by enumerating with dwToken.
        /// </summary>
        public struct HTTP_SERVICE_CONFIG_SSL_QUERY
        {
            public HTTP_SERVICE_CONFIG_QUERY_TYPE QueryDesc;
            public HTTP_SERVICE_CONFIG_SSL_KEY KeyDesc;
            /// <summary>
            /// The index of the entry to return when QueryDesc is HttpServiceConfigQueryNext.
            /// Enumeration starts at 0.
            /// </summary>
            public uint dwToken;
        }

        /// <summary>
        /// This structure is used to set SSL configuration on an endpoint.  For passing in SSL configuration see * HTTP_SERVICE_CONFIG_SSL_PARAM.  From http.sys.h
        /// </summary>
        private struct HTTP_SERVICE_CONFIG_SSL_SET
        {
            // This field references the IPv4 or IPv6 address this configuration applies to.
            public HTTP_SERVICE_CONFIG_SSL_KEY KeyDesc;

            // This field contains the SSL configuration specific to the IP address and port referenced by the above field.
            public HTTP_SERVICE_CONFIG_SSL_PARAM ParamDesc;
        }

        /// <summary>
        /// Values here are from http.sys Look in htttp.sys.h
        /// </summary>
        public enum HTTP_SERVICE_CONFIG_QUERY_TYPE
        {
            /// <summary>
            /// Exact looks an entry up by its key. Next returns the entry at dwToken, so a caller
            /// can walk all entries.
            /// </summary>
            HttpServiceConfigQueryExact = 0,
            HttpServiceConfigQueryNext = 1,
            HttpServiceConfigQueryMax = 2,
        }

        /// <summary>
        /// Address Family - InterNetwork
        /// </summary>
        private static int AF_INET = 2;

        /// <summary>
        /// No error value -- 0
        /// </summary>
        private static int NOERROR = 0;

        /// <summary>
        /// <see cref="https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes--0-499-"/>
        /// </summary>
        private static int ERROR_FILE_NOT_FOUND = 2;

        /// <summary>
        /// <see cref="https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes--0-499-"/>
        /// </summary>
        private static int ERROR_ALREADY_EXISTS = 183;

        /// <summary>
        /// <see cref="https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes--0-499-"/>
        /// </summary>
        private static int ERROR_INSUFFICIENT_BUFFER = 122;

        /// <summary>
        /// <see cref="https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes--0-499-"/>
        /// </summary>
        private static int ERROR_NO_MORE_ITEMS = 259;

        # region HTTP.SYS Function Declarations

        /// <summary>
        /// Initializes the HTTP Server API driver. Version - Version number of the HTTP API that the application uses (HTTPAPI_VERSION).
        /// Flags - One or more HTTP_INITIALIZE flags requested by the calling application. The HTTP_INITIALIZE enumeration type defines flags for HttpInitialize.
        /// pReserved - This parameter is reserved and must be NULL.
        /// </summary>
        [DllImport("httpapi.dll", SetLastError = true)]
        public static extern uint HttpInitialize(HttpSSLPortConfiguration.HTTPAPI_VERSION Version, uint Flags, IntPtr pReserved);

        /// <summary>
        /// Sends an input configuration information set to the aspecified kernel driver.
        /// </summary>
        /// <param name="ServiceIntPtr">NULL: Must always be set to NULL.</param>
        /// <param name="ConfigId">HttpServiceConfigSSLCertInfo: Sets configuration information on an SSL certificate store.</param>
        /// <param name="pConfigInformation">A pointer to a structure of a type associated with the ConfigId enumeration value.</param>
        /// <param name="ConfigInformationLength">The size, in bytes, of the pConfigInformation member.</param>
        /// <param name="pOverlapped">NULL (HttpSetServiceConfiguration calls are always synchronous)</param>
        /// <returns>NO_ERROR / ERROR_SUCCESS: The request configuration information was successfully set. Use GetLastError to retrieve specific error results. </returns>
        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern uint HttpSetServiceConfiguration(IntPtr ServiceIntPtr, HTTP_SERVICE_CONFIG_ID ConfigId, IntPtr pConfigInformation, int ConfigInformationLength, IntPtr pOverlapped);

        /// <summary>
        /// This call deletes a binding
        /// </summary>
        /// <param name="ServiceIntPtr">NULL: Must always be set to NULL.</param>
        /// <param name="ConfigId">HttpServiceConfigSSLCertInfo: Deletes configuration information on an SSL certificate store.</param>
        /// <param name="pConfigInformation">A pointer to a structure of a type associated with the ConfigId enumeration value.</param>
        /// <param name="ConfigInformationLength">The size, in bytes, of the pConfigInformation member.</param>
        /// <param name="pOverlapped">NULL (HttpDeleteServiceConfiguration calls are always synchronous)</param>
        /// <returns>NO_ERROR / ERROR_SUCCESS: The request configuration information was successfully deleted. Use GetLastError to retrieve specific error results. </returns>
        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern uint HttpDeleteServiceConfiguration(IntPtr ServiceIntPtr, HTTP_SERVICE_CONFIG_ID ConfigId, IntPtr pConfigInformation, int ConfigInformationLength, IntPtr pOverlapped);

        /// <summary>
        /// This call cleans up resources allocated with the HttpInitialize function.
        /// </summary>
        /// <param name="Flags">HTTP_INITIALIZE_CONFIG defined at http.sys.h. (HTTP_INITIALIZE_CONFIG: Used to initialize the scope of the application's Http.sys action in this call.) </param>
        /// <param name="pReserved">Reserved; must be NULL.</param>
        /// <returns>NO_ERROR / ERROR_SUCCESS: The function succeeded and resources allocated on this thread for Http.sys calls are released. Use GetLastError to retrieve specific error results. </returns>
        [DllImport("httpapi.dll", SetLastError = true)]
        public static extern uint HttpTerminate(uint Flags, IntPtr pReserved);

        /// <summary>
        /// Queries the specified kernel driver for configuration information.
        /// </summary>
        /// <param name="ServiceIntPtr">NULL: Must always be set to NULL.</param>
        /// <param name="ConfigId">HttpServiceConfigSSLCertInfo: Retrieves configuration information on an SSL certificate store. </param>
        /// <param name="pInputConfigInfo">A pointer to a structure of a type associated with the ConfigId enumeration value.</param>
        /// <param name="InputConfigInfoLength">The size, in bytes, of the pInputConfigInfo parameter.</param>
        /// <param name="pOutputConfigInfo">A pointer to a buffer to receive the requested configuration information</param>
        /// <param name="OutputConfigInfoLength">The size, in bytes, of the pOutputConfigInfo buffer</param>
        /// <param name="pReturnLength">pReturnLength: A pointer to the number of bytes written to pOutputConfigInfo. If pOutputConfigInfo is not large enough to receive the requested configuration information, pReturnLength receives the total bytes required to satisfy the request.</param>
        /// <param name="pOverlapped">NULL (HttpQueryServiceConfiguration calls are always synchronous)</param>
        /// <returns>NO_ERROR / ERROR_SUCCESS: The request operation succeeded and configuration information retrieved. Use GetLastError to retrieve specific error results. </returns>
        [DllImport("httpapi.dll", SetLastError = true)]
        private static extern uint HttpQueryServiceConfiguration(IntPtr ServiceIntPtr, HTTP_SERVICE_CONFIG_ID ConfigId, IntPtr pInputConfigInfo, int InputConfigInfoLength, IntPtr pOutputConfigInfo, int OutputConfigInfoLength, [Optional] out int pReturnLength, IntPtr pOverlapped);
        # endregion

        /// <summary>
        /// Binds a certificate with given hash to an IP/Port combination
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="port">Port number</param>
        /// <param name="hash">certificate hash</param>
        public static void BindCertificate(string ipAddress, int port, byte[] hash)
        {
            // This is overwritten straight away by HttpInitialize. If initialization fails, that
            // failure code is what gets thrown below.
            uint errorCode = (uint)NOERROR;

            //// Initialize the HTTP API library. On Successful initialization, NO_ERROR (ERROR_SUCCESS) (defined at http.sys.h) is returned.
            errorCode = HttpInitialize(new HTTPAPI_VERSION(1, 0), HTTP_INITIALIZE_CONFIG, IntPtr.Zero);

            // HTTP_INITIALIZE_CONFIG: Used to initialize the scope of the application's Http.sys action in this call. - Defined at http.sys.h
            if (NOERROR == unchecked((int)errorCode))
            {
                var config_information = new HTTP_SERVICE_CONFIG_SSL_SET { };
                config_information.KeyDesc = new HTTP_SERVICE_CONFIG_SSL_KEY { };
                config_information.ParamDesc = new HTTP_SERVICE_CONFIG_SSL_PARAM { };

                // Serialize the IP Address and port information before we pass it to HTTP.sys APIs
                SocketAddress socketAddress = new IPEndPoint(IPAddress.Parse(ipAddress), port).Serialize();
                // The bytes are copied into a pinned array so the address handed to HTTP.sys stays
                // valid until the native calls return. An IPv4 endpoint gives 16 bytes and an IPv6
                // endpoint gives 28.
                var sockAddrData = new byte[socketAddress.Size];
                GCHandle sockAddrHandle = GCHandle.Alloc(sockAddrData, GCHandleType.Pinned);
                for (int i = 0; i < socketAddress.Size; i++)
                {
                    sockAddrData[i] = socketAddress[i];
                }

                // storing it in a field of HTTP_SERVICE_CONFIG_SSL_KEY structure
                config_information.KeyDesc.pIpPort = sockAddrHandle.AddrOfPinnedObject();

                // Pin the hash object
                GCHandle sslHashHandle = GCHandle.Alloc(hash, GCHandleType.Pinned);

                // Initialize HTTP_SERVICE_CONFIG_SSL_PARAM structure
                config_information.ParamDesc = new HTTP_SERVICE_CONFIG_SSL_PARAM
                {
                    AppId = Guid.Empty,
                    DefaultCertCheckMode = 0,
                    DefaultFlags = 0,
                    DefaultRevocationFreshnessTime = 0,
                    DefaultRevocationUrlRetrievalTimeout = 0,
                    pSslCertStoreName = StoreName.My.ToString(),
                    pSslHash = sslHashHandle.AddrOfPinnedObject(),
                    SslHashLength = hash.Length,
                };

                // Allocate unmanaged memory to the input structure.
                IntPtr config_information_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HTTP_SERVICE_CONFIG_SSL_SET)));
                // This is freshly allocated memory, so there is no earlier marshalled content to
                // release first.
                Marshal.StructureToPtr(config_information, config_information_ptr, false);

                // Call the HTTP API to bind cert and IP-port.
                errorCode = HttpSetServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigSSLCertInfo, config_information_ptr, Marshal.SizeOf(config_information), IntPtr.Zero);

                // A binding already exists for this IP and port. It is deleted and set again, so
                // the new hash replaces the old one. If the delete fails, its error code is the
                // one thrown.
                if (ERROR_ALREADY_EXISTS == unchecked((int)errorCode))
                {
                    errorCode = HttpDeleteServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigSSLCertInfo, config_information_ptr, Marshal.SizeOf(config_information), IntPtr.Zero);
                    if (NOERROR == unchecked((int)errorCode))
                    {
                        errorCode = HttpSetServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigSSLCertInfo, config_information_ptr, Marshal.SizeOf(config_information), IntPtr.Zero);
                    }
                }

                // Free the allocated memory.
                Marshal.FreeHGlobal(config_information_ptr);
                // The pinned handles are released only after every native call that reads through
                // their addresses has returned.
                sockAddrHandle.Free();
                sslHashHandle.Free();

                // clean up the HTTP API library.
                HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            }

            // Either the HttpInitialize failure or the result of the last set or delete call ends
            // up here.
            if (NOERROR != unchecked((int)errorCode))
            {
                throw new Win32Exception(Convert.ToInt32(errorCode));
            }
        }

        /// <summary>
        /// Deletes binding certificate with given hash to an IP/Port combination
        /// </summary>
        /// <param name="ipAddress">IP Address</param>
        /// <param name="port">Port number</param>
        public static void DeleteCertificateBinding(string ipAddress, int port)
        {
            // This is overwritten by HttpInitialize; a failed initialization is thrown below.
            uint errorCode = (uint)NOERROR;

            //// Initialize the HTTP API library. On Successful initialization, NO_ERROR (ERROR_SUCCESS) (defined at http.sys.h) is returned.
            errorCode = HttpInitialize(new HTTPAPI_VERSION(1, 0), HTTP_INITIALIZE_CONFIG, IntPtr.Zero);

            // HTTP_INITIALIZE_CONFIG: Used to initialize the scope of the application's Http.sys action in this call. - Defined at http.sys.h
            if (NOERROR == unchecked((int)errorCode))
            {
                // Only the key is used to find the entry to delete, so no hash is pinned here.
                var config_information = new HTTP_SERVICE_CONFIG_SSL_SET { };
                config_information.KeyDesc = new HTTP_SERVICE_CONFIG_SSL_KEY { };
                config_information.ParamDesc = new HTTP_SERVICE_CONFIG_SSL_PARAM { };

                // Serialize the IP Address and port information before we pass it to HTTP.sys APIs
                SocketAddress socketAddress = new IPEndPoint(IPAddress.Parse(ipAddress), port).Serialize();
                // The same pinned copy of the serialized endpoint as in BindCertificate, kept
                // alive until the delete call returns.
                var sockAddrData = new byte[socketAddress.Size];
                GCHandle sockAddrHandle = GCHandle.Alloc(sockAddrData, GCHandleType.Pinned);
                for (int i = 0; i < socketAddress.Size; i++)
                {
                    sockAddrData[i] = socketAddress[i];
                }

                // storing it in a field of HTTP_SERVICE_CONFIG_SSL_KEY structure
                config_information.KeyDesc.pIpPort = sockAddrHandle.AddrOfPinnedObject();

                // Initialize HTTP_SERVICE_CONFIG_SSL_PARAM structure
                config_information.ParamDesc = new HTTP_SERVICE_CONFIG_SSL_PARAM
                {
                    AppId = Guid.Empty,
                    DefaultCertCheckMode = 0,
                    DefaultFlags = 0,
                    DefaultRevocationFreshnessTime = 0,
                    DefaultRevocationUrlRetrievalTimeout = 0,
                    pSslCertStoreName = StoreName.My.ToString(),
                };

                // Allocate unmanaged memory to the input structure.
                IntPtr config_information_ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HTTP_SERVICE_CONFIG_SSL_SET)));
                // Fresh memory, so there is nothing earlier to release.
                Marshal.StructureToPtr(config_information, config_information_ptr, false);

                // Call the HTTP API to delete the binding of cert and IP-port.
                errorCode = HttpDeleteServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigSSLCertInfo, config_information_ptr, Marshal.SizeOf(config_information), IntPtr.Zero);

                // Free the allocated memory.
                Marshal.FreeHGlobal(config_information_ptr);
                // Freed only after HttpDeleteServiceConfiguration has returned.
                sockAddrHandle.Free();

                // clean up the HTTP API library.
                HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            }

            // Deleting a binding that does not exist counts as success, so this call can be
            // repeated safely.
            if (NOERROR != unchecked((int)errorCode) && ERROR_FILE_NOT_FOUND != unchecked((int)errorCode) /* ERROR_FILE_NOT_FOUND = 2 */)
            {
                throw new Win32Exception(Convert.ToInt32(errorCode));
            }
        }

        /// <summary>
        /// Returns all the IPAddresses mapped to a particular port and certificate has that has been mapped with HTTP.sys
        /// </summary>
        /// <param name="port">Port</param>
        /// <param name="hash">Certificate hash</param>
        /// <returns>List of IPAddresses</returns>
        public static List<IPAddress> FindIpAddressBoundToPortAndCertificate(int port, byte[] hash)
        {
            // An empty list is returned when no entry matches.
            var ipAddresses = new List<IPAddress>();
            uint errorCode = HttpInitialize(new HTTPAPI_VERSION(1, 0), HTTP_INITIALIZE_CONFIG, IntPtr.Zero);

            if (NOERROR == unchecked((int)errorCode))
            {
                // The enumeration index starts at 0. The post-increment below sends the current
                // value and then moves on to the next entry.
                uint dwToken = 0;

                // The loop moves on to the next token while each query succeeds. Running out of
                // entries, or any other result, ends it.
                while (NOERROR == unchecked((int)errorCode))
                {
                    // Query Structure Initialization
                    var httpSslQuery = new HTTP_SERVICE_CONFIG_SSL_QUERY
                    {
                        QueryDesc = HTTP_SERVICE_CONFIG_QUERY_TYPE.HttpServiceConfigQueryNext,
                        dwToken = dwToken++
                    };

                    // Query Structure Allocation
                    IntPtr queryPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HTTP_SERVICE_CONFIG_SSL_QUERY)));
                    Marshal.StructureToPtr(httpSslQuery, queryPtr, true);

                    // Result Structure Allocation
                    IntPtr outPtr = Marshal.AllocHGlobal(0);

                    // Query for correct size of out config structure
                    int outPtrSize = 0;
                    // This first call is expected to fail with ERROR_INSUFFICIENT_BUFFER and to
                    // set outPtrSize to the required byte count.
                    errorCode = HttpQueryServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigSSLCertInfo, queryPtr, Marshal.SizeOf(httpSslQuery), outPtr, outPtrSize, out outPtrSize, IntPtr.Zero);

                    // allocate output structure with correct size
                    if (ERROR_INSUFFICIENT_BUFFER == errorCode)
                    {
                        Marshal.FreeHGlobal(outPtr);
                        // The buffer is reallocated at the size HTTP.sys reported, and the same
                        // token is queried again.
                        outPtr = Marshal.AllocHGlobal(Convert.ToInt32(outPtrSize));
                        errorCode = HttpQueryServiceConfiguration(IntPtr.Zero, HTTP_SERVICE_CONFIG_ID.HttpServiceConfigSSLCertInfo, queryPtr, Marshal.SizeOf(httpSslQuery), outPtr, outPtrSize, out outPtrSize, IntPtr.Zero);
                    }

                    if (NOERROR == errorCode)
                    {
                        // The pointers inside outValues point into the outPtr buffer, so the key
                        // and hash must be read before outPtr is freed below.
                        var outValues = (HTTP_SERVICE_CONFIG_SSL_SET)Marshal.PtrToStructure(outPtr, typeof(HTTP_SERVICE_CONFIG_SSL_SET));
                        var sockadr = (SOCKADDR_IN)Marshal.PtrToStructure(outValues.KeyDesc.pIpPort, typeof(SOCKADDR_IN));

                        // Only IPv4 entries are compared; IPv6 bindings are skipped.
                        if (sockadr.sin_family == AF_INET)
                        {
                            var hashArray = new byte[outValues.ParamDesc.SslHashLength];
                            Marshal.Copy(outValues.ParamDesc.pSslHash, hashArray, 0, outValues.ParamDesc.SslHashLength);
                            // For example, port 443 is stored as the bytes 0x01 0xBB and converts
                            // back to 443.
                            var sockadrPort = IPAddress.NetworkToHostOrder(sockadr._port0);

                            // The port is compared as a short on both sides. A port above 32767,
                            // such as 44300, becomes -21236 on each side and still matches.
                            if (sockadrPort == (short)port && hash.SequenceEqual(hashArray))
                            {
                                ipAddresses.Add(new IPAddress(new byte[] { sockadr._addr0, sockadr._addr1, sockadr._addr2, sockadr._addr3 }));
                            }
                        }
                    }

                    // Free the Config Structures
                    Marshal.FreeHGlobal(queryPtr);
                    // Both buffers are freed on every pass, whatever the query returned.
                    Marshal.FreeHGlobal(outPtr);
                }

                // clean up the HTTP API library.
                HttpTerminate(HTTP_INITIALIZE_CONFIG, IntPtr.Zero);
            }

            // Running out of entries is the normal way the enumeration ends, so it is not treated
            // as an error.
            if (NOERROR != unchecked((int)errorCode) && ERROR_NO_MORE_ITEMS != unchecked((int)errorCode))
            {
                throw new Win32Exception(Convert.ToInt32(errorCode));
            }

            return ipAddresses;
        }
    }
}
