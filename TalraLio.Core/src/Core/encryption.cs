using System.IO;
using System.Text;
using System.Security.Cryptography;
using Microsoft.Win32;
using System;

namespace TalraLio.Core
{
    /// <summary>
    /// Stores logon details and decodes license data using an in-place XOR stream cipher (BHRC4)
    /// keyed with 5-byte keys.
    /// </summary>
    public class Encryption : IEncryption
    {
        #region private methods

        const int rememberBitSize = 1;     // determines whether to remember the user id or not
        const int keyLength = 5;
        const int confusionByteLength = 20;
        const int minimumByteLength = 20;

        private byte[] fixedKey;

        #endregion

        public Encryption()
        {
            fixedKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };
        }

        /// <summary>
        /// A key of any length other than keyLength is replaced by the default key, and a null key
        /// throws NullReferenceException. The key is copied, so later changes to newKey have no
        /// effect.
        /// </summary>
        public Encryption(byte[] newKey)
        {

            if (newKey.Length == keyLength)
            {
                fixedKey = new byte[keyLength];
                newKey.CopyTo(fixedKey, 0);
            }
            else
            {
                fixedKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };
            }

        }

        #region Create encoded data

        /// <summary>
        /// Reads value "1" under subKey\enc in the LocalMachine hive. The outputs stay false and
        /// null when the key or value is missing, or when the value is not binary.
        /// </summary>
        public void GetUserLogonDetailsFromRegistry(string subKey, out bool bRemember, out string userId, out string password)
        {
            bRemember = false;
            userId = null;
            password = null;

            //Open the root key
            using (var registryKey = Registry.LocalMachine)
            {
                var sb = new StringBuilder();
                sb.AppendFormat(@"{0}\enc", subKey);

                using (var subRegistryKey = registryKey.OpenSubKey(sb.ToString()))
                {
                    if (subRegistryKey != null)
                    {
                        // Check it's there
                        if (subRegistryKey.GetValue("1") != null)
                        {
                            object valueObj = subRegistryKey.GetValue("1");
                            if (valueObj is byte[])
                            {
                                var data = (byte[])valueObj;
                                DecryptLogonDetails(data, out bRemember, out userId, out password);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same as GetUserLogonDetailsFromRegistry, but reads from the CurrentUser hive.
        /// </summary>
        public void GetCurrentUserLogonDetailsFromRegistry(string subKey, out bool bRemember, out string userId, out string password)
        {
            bRemember = false;
            userId = null;
            password = null;

            //Open the root key
            using (RegistryKey registryKey = Registry.CurrentUser)
            {
                var sb = new StringBuilder();
                sb.AppendFormat(@"{0}\enc", subKey);

                using (var subRegistryKey = registryKey.OpenSubKey(sb.ToString()))
                {
                    if (subRegistryKey != null)
                    {
                        // Check it's there
                        if (subRegistryKey.GetValue("1") != null)
                        {
                            object valueObj = subRegistryKey.GetValue("1");
                            if (valueObj is byte[])
                            {
                                var data = (byte[])valueObj;
                                DecryptLogonDetails(data, out bRemember, out userId, out password);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writing under LocalMachine usually needs administrative rights; without write access
        /// CreateSubKey throws UnauthorizedAccessException.
        /// </summary>
        public void SaveUserLogonDetailsToRegistry(string subKey, bool bRemember, string userId, string password)
        {
            //Open the root key
            using (var registryKey = Registry.LocalMachine)
            {
                var sb = new StringBuilder();
                sb.AppendFormat(@"{0}\enc", subKey);

                using (var subRegistryKey = registryKey.CreateSubKey(sb.ToString()))
                {
                    var bEncryptedUserData = EncryptLogonDetails(bRemember, userId, password);

                    subRegistryKey.SetValue("1", bEncryptedUserData);
                }
            }
        }

        public void SaveCurrentUserLogonDetailsToRegistry(string subKey, bool bRemember, string userId, string password)
        {
            //Open the root key
            using (var registryKey = Registry.CurrentUser)
            {
                var sb = new StringBuilder();
                sb.AppendFormat(@"{0}\enc", subKey);

                using (var subRegistryKey = registryKey.CreateSubKey(sb.ToString()))
                {
                    var bEncryptedUserData = EncryptLogonDetails(bRemember, userId, password);

                    subRegistryKey.SetValue("1", bEncryptedUserData);
                }
            }
        }

        /// <summary>
        /// Layout before encryption: 5 random key bytes, then 20 random confusion bytes, the user
        /// id block, one remember byte and the password block. The tail after the key is ciphered
        /// with the random key, then the whole array with fixedKey. Example: userId "ab" and
        /// password "xyz" each give 22-byte blocks, so the tail is 20 + 22 + 1 + 22 = 65 bytes and
        /// the result is 70. userId and password must be non-null.
        /// </summary>
        public byte[] EncryptLogonDetails(bool bRemember, string userId, string password)
        {
            var random = new RNGCryptoServiceProvider();
            var randomKey = new byte[keyLength];
            var confusionBytes = new byte[confusionByteLength];

            byte[] userIdBytes = GetStringBytes(userId);
            byte[] passwordBytes = GetStringBytes(password);

            //encryptArray = confusionBytes + userIdBytes + {bRemember} + passwordBytes
            byte[] encryptArray = new byte[confusionBytes.Length + userIdBytes.Length + passwordBytes.Length + rememberBitSize];
            byte[] returnArray = new byte[keyLength + encryptArray.Length];

            // Create key
            random.GetBytes(randomKey);
            randomKey.CopyTo(returnArray, 0);

            // Create confusionBytes
            random.GetBytes(confusionBytes);
            confusionBytes.CopyTo(encryptArray, 0);

            // Copy user Id string bytes in position after confusionbytes, then remember flag, then password
            userIdBytes.CopyTo(encryptArray, confusionBytes.Length);
            // DecryptLogonDetails finds this byte by recomputing the user id block size from the
            // decoded id.
            encryptArray[confusionBytes.Length + userIdBytes.Length] = (bRemember == true) ? (byte)1 : (byte)0;
            passwordBytes.CopyTo(encryptArray, encryptArray.Length - passwordBytes.Length);

            // RC4 encrypt
            BHRC4(encryptArray, randomKey);

            // Copy the encrypted data array onto end of the key bytes
            encryptArray.CopyTo(returnArray, randomKey.Length);

            // RC4 encrypt this using the fixed key
            BHRC4(returnArray, fixedKey);

            return returnArray;
        }

        #endregion

        #region Parse encoded userid/password

        /// <summary>
        /// Decrypts encodedArray in place with fixedKey, so the caller's array is altered. Input
        /// shorter than the layout written by EncryptLogonDetails throws IndexOutOfRangeException.
        /// </summary>
        public void DecryptLogonDetails(byte[] encodedArray, out bool bRemember, out string userId, out string password)
        {
            var key = new byte[keyLength];
            var dataByteArray = new byte[encodedArray.Length - fixedKey.Length];
            var unicodeEncoding = new UnicodeEncoding();
            var asciiEncoding = new ASCIIEncoding();

            BHRC4(encodedArray, fixedKey);

            // The first keyLength bytes hold the key
            for (int a = 0; a < keyLength; a++)
            {
                key[a] = encodedArray[a];
            }

            // Copy the data bytes after this
            for (int a = keyLength; a < encodedArray.Length; a++)
            {
                dataByteArray[a - keyLength] = encodedArray[a];
            }

            // Reverses the encryption order: fixedKey over the whole array first, then the
            // embedded key over the tail.
            BHRC4(dataByteArray, key);      // dataByteArray now has the original user id with confusion bytes included

            // Offsets from here on index the tail, where the user id block starts after the 20
            // confusion bytes.
            int startIndex = confusionByteLength;
            int endIndex = confusionByteLength;

            // Depending upon the machine, we may or may not get unicode strings back
            if ((dataByteArray[endIndex] == 0xFF) && (dataByteArray[endIndex + 1] == 0xFE))
            {
                // The data has come back from a unicode string, so get the unicode version
                endIndex += 2;
                startIndex += 2;

                while (dataByteArray[startIndex] != 0 || dataByteArray[startIndex + 1] != 0)
                {
                    startIndex++;
                }

                startIndex += 2;

                userId = unicodeEncoding.GetString(dataByteArray, endIndex, startIndex - endIndex);
                userId = StripInvalidCharacters(userId);
                userId = userId.TrimEnd('\0');

                // As we're removing terminating unicode characters, we may need to increase the size of the data size after this one.
                if (userId.Length * 2 < confusionByteLength)
                {
                    // 42 is the 20 confusion bytes plus the 22-byte minimum block that
                    // GetStringBytes writes for ids shorter than 10 characters. For example, "ab"
                    // puts the remember byte at 42.
                    startIndex = 42;
                }
                else
                {
                    // For ids of 10 or more characters the block is 2 + (length + 1) * 2 bytes, so
                    // a 10-character id puts the remember byte at 22 + 22 = 44.
                    startIndex = endIndex + (userId.Length + 1) * 2;
                }
            }
            else
            {
                // Not unicode, so clip off the trailing zero
                while (dataByteArray[startIndex] != 0)
                {
                    startIndex++;
                }

                userId = asciiEncoding.GetString(dataByteArray, endIndex, startIndex - endIndex);

                // As we're removing a terminating null character, we may need to increase the size of the data size after this one.
                if (userId.Length < confusionByteLength)
                {
                    // 40 is the 20 confusion bytes plus the 20-byte minimum block, with no
                    // two-byte header in this branch.
                    startIndex = 40;
                }
                else
                {
                    ++startIndex;
                }

            }

            // okay next we have to determine whether they want their id remembered or not
            bRemember = (dataByteArray[startIndex] != 0);
            ++startIndex;

            // Finally get the password
            endIndex = startIndex;

            if ((dataByteArray[startIndex] == 0xFF) && (dataByteArray[startIndex + 1] == 0xFE))
            {
                // The data has come back from a unicode string, so get the unicode version
                endIndex += 2;
                startIndex += 2;

                while (dataByteArray[startIndex] != 0 || dataByteArray[startIndex + 1] != 0)
                {
                    startIndex++;
                }

                startIndex += 2;
                password = unicodeEncoding.GetString(dataByteArray, endIndex, startIndex - endIndex);
                password = StripInvalidCharacters(password);
                password = password.TrimEnd('\0');
            }
            else
            {
                // Not unicode so clip off the trailing zero
                while (dataByteArray[startIndex] != 0)
                {
                    startIndex++;
                }

                password = asciiEncoding.GetString(dataByteArray, endIndex, startIndex - endIndex);
            }

            // When the remember byte is zero, both outputs are cleared even though values were
            // stored.
            if (bRemember == false)
            {
                // They don't want to remember their password, so clear it
                userId = null;
                password = null;
            }
        }

        #endregion

        #region Parse Encoded license data

        /// <summary>
        /// Decodes encodedData in place and reads the result as UTF-16 text. Unlike BHRC4, the
        /// second index is reset to zero before the keystream starts, so the two give different
        /// output for the same key.
        /// </summary>
        public void DecryptLicenseData(byte[] encodedData, out string clearData)
        {
            int dataLength = encodedData.Length;
            byte[] actionSecret = { 0x00, 0x00, 0x00, 0x00, 0x00 };
            byte[] cipherKeyString = new byte[256];
            byte[] firstKeyString = new byte[256];
            int ii, kk, tempNumber;

            // Create 256 character unencrypted string for array 1 and a repeating sequence for array 2
            for (ii = 0; ii < 256; ii++)
            {
                cipherKeyString[ii] = (byte)ii;
                firstKeyString[ii] = actionSecret[ii % 5];
            }

            // Initialise for creating scramble string - array 2 is now the encrypted string
            kk = 0;

            // Scramble 256 times. Start where the last encryption finished.
            for (ii = 0; ii < 256; ii++)
            {
                kk = (kk + cipherKeyString[ii] + firstKeyString[ii]) % 256;

                // Switch elements at [p] and [q]
                tempNumber = cipherKeyString[ii];
                cipherKeyString[ii] = cipherKeyString[kk];
                cipherKeyString[kk] = (byte)tempNumber;
            }

            // Now we have the scrambled string, we have to encrypt the actual data
            int tt = 0;
            byte encryptedVal = 0;

            // Initialise for encryption
            ii = 0;
            kk = 0;

            // All the pseudo random is generated from the array 1
            for (int ff = 0; ff < dataLength; ff++)
            {
                ii = (ii + 1) % 256;
                kk = (kk + cipherKeyString[ii]) % 256;

                // Do switch on [p] and [q] elements
                tempNumber = cipherKeyString[ii];
                cipherKeyString[ii] = cipherKeyString[kk];
                cipherKeyString[kk] = (byte)tempNumber;

                // Get next random element to exor with the actual data and save at [target + i]
                tt = (cipherKeyString[ii] + cipherKeyString[kk]) % 256;
                encryptedVal = (byte)cipherKeyString[tt];

                byte newEncodedData = (byte)(encodedData[ff] ^ encryptedVal);
                encodedData[ff] = newEncodedData;
            }

            UnicodeEncoding unicodeEncoding = new UnicodeEncoding();
            clearData = unicodeEncoding.GetString(encodedData);
        }

        #endregion

        /// <summary>
        /// Returns FF FE, then the UTF-16 bytes of the string, zero-padded to max((length + 1) * 2,
        /// 20) + 2 bytes. Example: "ab" needs 6, raised to 20, giving 22 bytes: FF FE 61 00 62 00
        /// and sixteen zeros. At least one zero pair always follows the text, and the decoder uses
        /// it as the terminator. Null input throws.
        /// </summary>
        public byte[] GetStringBytes(string inputString)
        {
            byte[] unicodeHeader = new byte[2] { 0xff, 0xfe };
            int requiredByteCount = ((inputString.Length + 1) * 2);
            
            if (requiredByteCount < minimumByteLength)
            {
                requiredByteCount = minimumByteLength;
            }

            byte[] outputArray = new byte[requiredByteCount + unicodeHeader.Length];

            // Now append the logon user Id which may contain unicode characters, so need to either append the unicode header FF FE 
            // followed by the Unicode encoded string or put the Ascii encoded string after the filler terminated by 0
            var unicodeEncoding = new UnicodeEncoding();
            byte[] unicodeBytes = unicodeEncoding.GetBytes(inputString);

            // Now use unicode characters - so put the unicode header in after the confusion bytes
            unicodeHeader.CopyTo(outputArray, 0);
            unicodeBytes.CopyTo(outputArray, unicodeHeader.Length);

            return outputArray;
        }

        /// <summary>
        /// XORs data in place with a keystream built from key and always returns true. Applying it
        /// twice with the same key restores the input. Only the first keyLength bytes of key are
        /// used, so key must hold at least that many.
        /// </summary>
        public bool BHRC4(byte[] data, byte[] key)
        {
            var cipherKeyString = new byte[256];
            var firstKeyString = new byte[256];
            int index;

            // Create 256 character unencrypted string for array 1 and a repeating sequence for array 2
            for (index = 0; index < 256; index++)
            {
                cipherKeyString[index] = (byte)index;
                firstKeyString[index] = key[index % keyLength];
            }

            // Initialise for creating scramble string - array 2 is now the encrypted string
            int ii;
            // j is not reset between the scramble and the keystream loop, and ii enters that loop
            // at 256. Encryption and decryption of stored logon data both depend on this exact
            // sequence.
            int j = 0;

            // Scramble 256 times. Start where the last encryption finished.
            for (ii = 0; ii < 256; ii++)
            {
                j = (j + cipherKeyString[ii] + firstKeyString[ii]) % 256;
                
                // Swap elements at [i] and [j]
                byte swapNum = cipherKeyString[ii];
                cipherKeyString[ii] = cipherKeyString[j];
                cipherKeyString[j] = swapNum;
            }

            // Now we have the scrambled string, we have to encrypt the actual data
            int t;
            byte k = 0;

            // All the pseudo random is generated from the first array, continuing from the scramble state
            for (index = 0; index < data.Length; ++index)
            {
                ii = (ii + 1) % 256;
                j = (j + cipherKeyString[ii]) % 256;

                // Do switch on [i] and [j] elements
                byte swapNum = cipherKeyString[ii];
                cipherKeyString[ii] = cipherKeyString[j];
                cipherKeyString[j] = swapNum;

                // Get next random element to exor with the actual data and save at [target + i]
                t = (cipherKeyString[ii] + cipherKeyString[j]) % 256;
                k = (byte)cipherKeyString[t];

                data[index] = (byte)(data[index] ^ k);
            }

            return true;
        }

        /// <summary>
        /// Sometimes when converting we get a successful conversion, but strings complete with unusable characters
        /// </summary>
        /// <param name="input">Input string</param>
        /// <returns></returns>
        private string StripInvalidCharacters(string input)
        {
            // Removes one trailing U+FFFD, the replacement character produced when UTF-16 decoding
            // ends on an odd byte. Empty input throws ArgumentOutOfRangeException.
            char[] c = input.ToCharArray(input.Length - 1, 1);
            if (c[0] == 0xfffd)
            {
                return input.Remove(input.Length - 1, 1);
            }
            
            return input;
        }

        /// <summary>
        /// Password-based Rijndael encryption. The string overloads take UTF-16 text and produce or
        /// accept Base64 ciphertext.
        /// </summary>
        public class CPEncryption
        {
            public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
            {
                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();
                alg.Key = Key;
                alg.IV = IV;
                CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
                cs.Write(clearData, 0, clearData.Length);
                // Closing the CryptoStream flushes the final padded block into ms; reading ms
                // before Close would miss it.
                cs.Close();
                byte[] encryptedData = ms.ToArray();

                return encryptedData;
            }

            public static string Encrypt(string clearText, string Password)
            {

                byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                // The 32-byte key is drawn before the 16-byte IV from the same
                // PasswordDeriveBytes. Decrypt must draw them in the same order to get the same
                // pair.
                byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));

                return Convert.ToBase64String(encryptedData);
            }

            public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
            {

                MemoryStream ms = new MemoryStream();

                Rijndael alg = Rijndael.Create();
                alg.Key = Key;
                alg.IV = IV;
                CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(cipherData, 0, cipherData.Length);
                // Close also strips the padding, so a wrong key or IV usually throws
                // CryptographicException here.
                cs.Close();
                byte[] decryptedData = ms.ToArray();

                return decryptedData;
            }

            public static string Decrypt(string cipherText, string Password)
            {

                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
                byte[] clearText = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));

                return Encoding.Unicode.GetString(clearText);
            }
        }
    }
}
