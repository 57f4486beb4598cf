/*
 * Grants a named account a right or privilege through the Local Security Authority. SetRight
 * resolves the account name to a SID with LookupAccountName, opens the local policy and calls
 * LsaAddAccountRights with the single right. Instead of throwing, it returns false with a message
 * holding the error code. LSA results are NTSTATUS values converted by LsaNtStatusToWinError,
 * where zero means success. After a successful lookup, the SID buffer is freed before returning.
 * Once the policy opens, the right's string buffer and the policy handle are freed after the add
 * is attempted.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Security;
namespace TalraLio.WcfServices.Common
{

    public class LsaUtility : ILsaUtility
    {

        #region "DLL Imports"

        /// <summary>
        /// Returns an NTSTATUS, which the caller converts before testing for zero.
        /// </summary>
        [DllImport("advapi32.dll", PreserveSig = true)]
        private static extern int LsaOpenPolicy(
            ref LSA_UNICODE_STRING SystemName,
            ref LSA_OBJECT_ATTRIBUTES ObjectAttributes,
            int DesiredAccess,
            out IntPtr PolicyHandle);

        /// <summary>
        /// Called twice: given zero sizes, it reports the SID and domain buffer sizes it needs
        /// through cbsid and cbdomainLength.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool LookupAccountName(
            string lpSystemName,
            string lpAccountName,
            IntPtr psid,
            ref int cbsid,
            StringBuilder domainName,
            ref int cbdomainLength, ref int use);

        [DllImport("advapi32.dll", SetLastError = true, PreserveSig = true)]
        private static extern int LsaAddAccountRights(
             IntPtr PolicyHandle,
             IntPtr AccountSid,
             LSA_UNICODE_STRING[] UserRights,
             int CountOfRights);

        [DllImport("advapi32.dll")]
        private static extern bool IsValidSid(IntPtr pSid);

        [DllImport("advapi32")]
        public static extern void FreeSid(IntPtr pSid);

        [DllImport("advapi32.dll")]
        private static extern int LsaClose(IntPtr ObjectHandle);

        [DllImport("advapi32.dll")]
        private static extern int LsaNtStatusToWinError(int status);

        [DllImport("kernel32.dll")]
        private static extern int GetLastError();

        #endregion

        #region "Enums"

        /// <summary>
        /// LSA policy access bits. SetRight ORs all thirteen together, giving 0x1FFF, which fits in
        /// an int for the cast.
        /// </summary>
        private enum LSA_AccessPolicy : long
        {
            POLICY_VIEW_LOCAL_INFORMATION = 0x00000001L,
            POLICY_VIEW_AUDIT_INFORMATION = 0x00000002L,
            POLICY_GET_PRIVATE_INFORMATION = 0x00000004L,
            POLICY_TRUST_ADMIN = 0x00000008L,
            POLICY_CREATE_ACCOUNT = 0x00000010L,
            POLICY_CREATE_SECRET = 0x00000020L,
            POLICY_CREATE_PRIVILEGE = 0x00000040L,
            POLICY_SET_DEFAULT_QUOTA_LIMITS = 0x00000080L,
            POLICY_SET_AUDIT_REQUIREMENTS = 0x00000100L,
            POLICY_AUDIT_LOG_ADMIN = 0x00000200L,
            POLICY_SERVER_ADMIN = 0x00000400L,
            POLICY_LOOKUP_NAMES = 0x00000800L,
            POLICY_NOTIFICATION = 0x00001000L
        }
        #endregion

        #region "Structs"
        private struct LSA_OBJECT_ATTRIBUTES
        {
            public int Attributes;
            public int Length;
            public IntPtr RootDirectory;
            public IntPtr SecurityDescriptor;
            public IntPtr SecurityQualityOfService;
            public LSA_UNICODE_STRING ObjectName;
        }

        /// <summary>
        /// Length and MaximumLength count bytes, not characters, and Buffer points to UTF-16 text.
        /// </summary>
        private struct LSA_UNICODE_STRING
        {
            public ushort Length;
            public ushort MaximumLength;
            public IntPtr Buffer;
        }
        #endregion

        /// <summary>
        /// accountName is any name LookupAccountName accepts, and privilegeName is the right's name
        /// as the LSA knows it. errorMessage stays empty on success.
        /// </summary>
        public bool SetRight(string accountName, string privilegeName, out string errorMessage)
        {
            bool success = true;
            int use = 0;
            int cbdomainLength = 0;
            int cbsid = 0;
            IntPtr ptrSid = System.IntPtr.Zero;
            int errorCode = 0;
            StringBuilder domainName = null;

            errorMessage = "";

            //First call is to find out the size needed.
            LookupAccountName(null, accountName, ptrSid, ref cbsid, domainName, ref cbdomainLength, ref use);

            //Do it again, this time using a StringBuilder with the needed capacity
            domainName = new StringBuilder(cbdomainLength);

            // Sized from the byte count that the first lookup reported.
            ptrSid = System.Runtime.InteropServices.Marshal.AllocHGlobal(cbsid);

            if (!(LookupAccountName(null, accountName, ptrSid, ref cbsid, domainName, ref cbdomainLength, ref use)))
            {

                // The error code is read straight after the failing call, before any other native
                // call.
                errorCode = GetLastError();
                errorMessage = "An error occurred while Looking up the Account Name, Error Code: " + errorCode.ToString();
                success = false;

            }
            else
            {
                IntPtr PolicyHandle = System.IntPtr.Zero;
                // An empty system name opens the policy of the local machine.
                LSA_UNICODE_STRING Server_Name = new LSA_UNICODE_STRING();
                // Passed with every field left at its default value.
                LSA_OBJECT_ATTRIBUTES lsaObjectAttributes = new LSA_OBJECT_ATTRIBUTES();
                errorCode = LsaNtStatusToWinError(LsaOpenPolicy(ref Server_Name, ref lsaObjectAttributes, (int)(LSA_AccessPolicy.POLICY_VIEW_LOCAL_INFORMATION | LSA_AccessPolicy.POLICY_VIEW_AUDIT_INFORMATION | LSA_AccessPolicy.POLICY_GET_PRIVATE_INFORMATION | LSA_AccessPolicy.POLICY_TRUST_ADMIN | LSA_AccessPolicy.POLICY_CREATE_ACCOUNT | LSA_AccessPolicy.POLICY_CREATE_SECRET | LSA_AccessPolicy.POLICY_CREATE_PRIVILEGE | LSA_AccessPolicy.POLICY_SET_DEFAULT_QUOTA_LIMITS | LSA_AccessPolicy.POLICY_SET_AUDIT_REQUIREMENTS | LSA_AccessPolicy.POLICY_AUDIT_LOG_ADMIN | LSA_AccessPolicy.POLICY_SERVER_ADMIN | LSA_AccessPolicy.POLICY_LOOKUP_NAMES | LSA_AccessPolicy.POLICY_NOTIFICATION), out PolicyHandle));
                if (errorCode != 0)
                {
                    errorMessage = "An error occurred while opening the policy, Error Code: " + errorCode.ToString();
                    success = false;
                }
                else
                {
                    // One right is added per call; the array holds that single entry, and the
                    // count passed below is 1.
                    LSA_UNICODE_STRING[] privileges = new LSA_UNICODE_STRING[1];
                    privileges[0] = new LSA_UNICODE_STRING();

                    privileges[0].Buffer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(privilegeName);

                    // Example: a 19-character name gives Length 38 and MaximumLength 40; the extra
                    // two bytes cover the terminator that StringToHGlobalUni writes.
                    privileges[0].Length = (ushort)(privilegeName.Length * UnicodeEncoding.CharSize);
                    privileges[0].MaximumLength = (ushort)((privilegeName.Length + 1) * UnicodeEncoding.CharSize);

                    errorCode = LsaNtStatusToWinError(LsaAddAccountRights(PolicyHandle, ptrSid, privileges, 1));

                    if (errorCode != 0)
                    {
                        errorMessage = string.Format("Error adding account permission {0} to user {1}. Error code: {2}", privilegeName, accountName, errorCode);
                        success = false;
                    }

                    // The string buffer and the policy handle are released whether or not the add
                    // succeeded.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(privileges[0].Buffer);
                    LsaClose(PolicyHandle);
                }

                System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrSid);
            }

            // A failure at any stage leaves success false and errorMessage holding that stage's
            // error code.
            return success;
        }

    }
}
