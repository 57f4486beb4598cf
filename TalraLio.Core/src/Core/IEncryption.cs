/*
 * Declares the storage of logon details under a registry subkey, in a User and a CurrentUser
 * variant, and their packing to and from bytes.
 */
namespace TalraLio.Core
{
    public interface IEncryption
    {
        void GetUserLogonDetailsFromRegistry(string subKey, out bool bRemember, out string userId, out string password);
        void GetCurrentUserLogonDetailsFromRegistry(string subKey, out bool bRemember, out string userId, out string password);
        void SaveUserLogonDetailsToRegistry(string subKey, bool bRemember, string userId, string password);
        void SaveCurrentUserLogonDetailsToRegistry(string subKey, bool bRemember, string userId, string password);
        /// <summary>
        /// The inverse of DecryptLogonDetails, which hands back the same three values.
        /// </summary>
        byte[] EncryptLogonDetails(bool bRemember, string userId, string password);
        void DecryptLogonDetails(byte[] encodedArray, out bool bRemember, out string userId, out string password);
        /// <summary>
        /// LicenceAccessor passes a licence file's raw bytes to this method and returns the text it
        /// produces.
        /// </summary>
        void DecryptLicenseData(byte[] encodedData, out string clearData);
        byte[] GetStringBytes(string inputString);
        bool BHRC4(byte[] data, byte[] key);
    }
}
