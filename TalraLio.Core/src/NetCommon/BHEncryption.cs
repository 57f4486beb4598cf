using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace TalraLio.NetCommon
{
	/// <summary>
	/// Summary description for BHEncryption.
	/// </summary>
    [System.Obsolete("Use the Encryption class in VelvoLia instead")]
    public class BHEncryption
	{
		#region Constants

		/// <summary>
		/// Layout sizes shared by EncryptLogonDetails and DecryptLogonDetails; changing any of them
		/// makes values saved earlier unreadable. keyLength is the length of both the random
		/// per-value key and fixedKey, and BHRC4 reads exactly that many key bytes.
		/// </summary>
		private const Int32 rememberBitSize = 1;
		private const Int32 keyLength = 5;
		/// <summary>
		/// Length of the random prefix before the user id, and also the minimum padded byte length
		/// of each encoded string.
		/// </summary>
		private const Int32 confusionByteLength = 20;
		private const Int32 minimumByteLength = 20;

		#endregion

		#region Private Fields 

		private byte [] fixedKey;

		#endregion
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
        public BHEncryption()
		{
			// Default outer key, used when no key is supplied.
			fixedKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };
		}

        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public BHEncryption(byte [] newKey)
		{
			// A key that is not exactly keyLength bytes long is ignored and the default key is
			// kept; a null key throws.
			if (newKey.Length == keyLength)
			{
				// Copied so that later changes to the caller's array do not alter the key.
				fixedKey = new byte[keyLength];
				newKey.CopyTo(fixedKey, 0);
			}
			else
			{
				fixedKey = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00 };
			}
		}

		#region Get User Logon Details from the Registry

		/// <summary>
		/// Retrieves the previously saved User Id and Password from the registry
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="password"></param>
		/// <param name="subKey"></param>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public void GetUserLogonDetailsFromRegistry(string subKey, out bool bRemember, out string userId, out string password)
		{
			// Reads value "1" under HKLM\{subKey}\enc. The outputs stay false/null when the key is
			// missing, the value is missing or the value is not a byte[].
			bRemember = false;
			userId = null;
			password = null;

			using (Microsoft.Win32.RegistryKey rkLM = Microsoft.Win32.Registry.LocalMachine)
			{
				StringBuilder keyName = new StringBuilder();
				keyName.AppendFormat(@"{0}\enc", subKey);

				using (Microsoft.Win32.RegistryKey rkUserId = rkLM.OpenSubKey(keyName.ToString()))
				{
					if (rkUserId != null)
					{
						if (rkUserId.GetValue("1") != null)
						{
							object val = rkUserId.GetValue("1");
							if (val is byte[])
							{
								byte[] bytes = (byte[])val;
								DecryptLogonDetails(bytes, out bRemember, out userId, out password);
							}
						}
					}
				}
			}
		}

        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public void GetCurrentUserLogonDetailsFromRegistry(string subKey, out bool bRemember, out string userId, out string password)
		{
			// Same as the LocalMachine reader, but under HKEY_CURRENT_USER.
			bRemember = false;
			userId = null;
			password = null;

			using (Microsoft.Win32.RegistryKey rkCU = Microsoft.Win32.Registry.CurrentUser)
			{
				StringBuilder keyName = new StringBuilder();
				keyName.AppendFormat(@"{0}\enc", subKey);

				using (Microsoft.Win32.RegistryKey rkUserId = rkCU.OpenSubKey(keyName.ToString()))
				{
					if (rkUserId != null)
					{
						if (rkUserId.GetValue("1") != null)
						{
							object val = rkUserId.GetValue("1");
							if (val is byte[])
							{
								byte[] bytes = (byte[])val;
								DecryptLogonDetails(bytes, out bRemember, out userId, out password);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Save Encrypted User Logon Details

		/// <summary>
		/// Encrypts the User Id and Password and saves in the registry under the given subKey.
		/// </summary>
		/// <param name="userId"></param>
		/// <param name="password"></param>
		/// <param name="subKey"></param>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public void SaveUserLogonDetailsToRegistry(string subKey, bool bRemember, string userId, string password)
		{
			// Creates HKLM\{subKey}\enc if it is absent and overwrites value "1".
			using (Microsoft.Win32.RegistryKey rkLM = Microsoft.Win32.Registry.LocalMachine)
			{
				StringBuilder keyName = new StringBuilder();
				keyName.AppendFormat(@"{0}\enc", subKey);

				// Write new values!
				using (Microsoft.Win32.RegistryKey rkUserId = rkLM.CreateSubKey(keyName.ToString()))
				{
					byte[] encodedArray = EncryptLogonDetails(bRemember, userId, password);
					rkUserId.SetValue("1", encodedArray);
				}
			}
		}

        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public void SaveCurrentUserLogonDetailsToRegistry(string subKey, bool bRemember, string userId, string password)
		{
			// Same layout as the LocalMachine writer, but under HKEY_CURRENT_USER.
			using (Microsoft.Win32.RegistryKey rkCU = Microsoft.Win32.Registry.CurrentUser)
			{
				StringBuilder keyName = new StringBuilder();
				keyName.AppendFormat(@"{0}\enc", subKey);

				// Write new values!
				using (Microsoft.Win32.RegistryKey rkUserId = rkCU.CreateSubKey(keyName.ToString()))
				{
					byte[] encodedArray = EncryptLogonDetails(bRemember, userId, password);
					rkUserId.SetValue("1", encodedArray);
				}
			}
		}

		/// <summary>
		/// Encrypts the remember flag, User Id and Password and returns the encrypted bytes.
		/// </summary>
		/// <param name="bRemember"></param>
		/// <param name="userId"></param>
		/// <param name="password"></param>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public byte[] EncryptLogonDetails(bool bRemember, string userId, string password)
		{
			// Output is [5 random key bytes][inner block], and the whole of it is then run through
			// BHRC4 with fixedKey. The inner block is [20 random bytes][user id][remember
			// byte][password], run through BHRC4 with the 5 random bytes. Example: user "bob" and
			// password "pw" give 22-byte strings, an inner block of 20 + 22 + 1 + 22 = 65 bytes
			// and a result of 70 bytes.
			RandomNumberGenerator random = RandomNumberGenerator.Create();

			byte[]	confusionBytes = new byte[keyLength];
			byte[]	preUserIdBytes	= new byte[confusionByteLength];

			byte[]	userIdBytes = GetStringBytes(userId);
			byte[] passwordBytes = GetStringBytes(password);

			byte[] encodeMe = new byte[preUserIdBytes.Length + userIdBytes.Length + passwordBytes.Length + rememberBitSize];
			byte[] encodedArray = new byte[confusionBytes.Length + encodeMe.Length];

			random.GetBytes(confusionBytes);
			confusionBytes.CopyTo(encodedArray, 0);

			random.GetBytes(preUserIdBytes);
			preUserIdBytes.CopyTo(encodeMe, 0);

			userIdBytes.CopyTo(encodeMe, preUserIdBytes.Length);
			// The remember byte sits directly after the user id, and the decoder finds the
			// password from there.
			encodeMe[preUserIdBytes.Length + userIdBytes.Length] = bRemember == true ? (byte)1 : (byte)0;
			// encodeMe was sized exactly for the four parts, so the password ends up right after
			// the remember byte.
			passwordBytes.CopyTo(encodeMe, encodeMe.Length - passwordBytes.Length);

			// The inner layer is applied before the copy. The outer layer then also covers the
			// random key bytes, which the decoder recovers first.
			BHRC4(encodeMe, confusionBytes);

			encodeMe.CopyTo(encodedArray, confusionBytes.Length);
			
			BHRC4(encodedArray, fixedKey);

			return encodedArray;
		}

		#endregion

		#region Decrypt Logon Details

		/// <summary>
		/// Decrypts the Encrypted logon details
		/// </summary>
		/// <param name="encodedArray"></param>
		/// <param name="userId"></param>
		/// <param name="password"></param>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public void DecryptLogonDetails(byte[] encodedArray, out bool bRemember, out string userId, out string password)
		{
			// Reverses EncryptLogonDetails. encodedArray is decrypted in place, so the caller's
			// bytes change. An array shorter than the expected layout throws
			// IndexOutOfRangeException.
			byte [] confusionBytes	= new byte[keyLength];
			// fixedKey is always keyLength bytes, so this holds everything after the random key
			// prefix.
			byte [] encodedLogon	= new byte[encodedArray.Length - fixedKey.Length];

			UnicodeEncoding unicode = new UnicodeEncoding();
			ASCIIEncoding ascii		= new ASCIIEncoding();

			// The outer layer is removed first, because the random key bytes are only readable
			// after it.
			BHRC4(encodedArray, fixedKey);

			// Get the confusion bytes
			for (int loop = 0; loop < keyLength; loop++)
			{
				confusionBytes[loop] = encodedArray[loop];
			}

			// Get the userId+password chunk
			for (int loop = keyLength; loop < encodedArray.Length; loop++)
			{
				encodedLogon[loop - keyLength] = encodedArray[loop];
			}

			// decode it
			BHRC4(encodedLogon, confusionBytes);

			// Se are gonna walk along the bytes until we come to either 0 0 (or 255, 254)
			// denoting the first null should this be a unicode string, or simply 0 if not.
			// We pick up either thw User Id or the Password
			int endPosition = confusionByteLength;
			// The user id starts after the 20 random prefix bytes. EncryptLogonDetails always
			// writes the FF FE marker, so its output takes the Unicode branch.
			int startPosition = confusionByteLength;

			if (encodedLogon[startPosition] == 255 && encodedLogon[startPosition + 1] == 254)
			{
				/*
				 * UNICODE
				 */
				startPosition += 2;
				endPosition += 2;

				// Scans one byte at a time for two consecutive zero bytes, the UTF-16 terminator.
				while (encodedLogon[endPosition] != 0 ||
					encodedLogon[endPosition + 1] != 0)
				{
					endPosition +=1;
				}

				// The decoded range includes the terminator; TrimEnd removes it below.
				endPosition += 2;

				// Get the unicode userId here, from startPosition to endPosition - startPosition!
				userId = unicode.GetString(encodedLogon, startPosition, endPosition - startPosition);
				// Strip out the 0xFF,0xFD pair at the end of strings if they exist.
				userId = StripInvalidCharacters(userId);
				userId = userId.TrimEnd('\0');

				// If a unicode string is shorter than the minimum size then we'll have a weird password position
				if (userId.Length * 2 < confusionByteLength)
				{
					// take off the null terminators (2)
					endPosition = 42;
				}
				else
				{
					// For an unpadded id the remember byte is at 22 + (chars + 1) * 2; for
					// example, a 12-char id puts it at 22 + 26 = 48. Ids of fewer than 10 chars
					// were padded to 20 bytes, so for them it is always at 20 + 2 + 20 = 42.
					endPosition = startPosition + (userId.Length + 1) * 2;
				}
			}
			else
			{
				/*
				 * NON UNICODE
				 */

				while (encodedLogon[endPosition] != 0)
				{
					endPosition +=1;
					// userId here
				}

				// Get the ascii userId here, from startPosition to endPosition - startPosition!
				userId = ascii.GetString(encodedLogon, startPosition, endPosition - startPosition);

				// If the userId is shorter than the minimum size then we'll have a weird password position
				if (userId.Length < confusionByteLength)
				{
					// take off the null terminator(1)
					endPosition = 40;
				}
				else
				{
					// For ids of 20 chars or more the remember byte follows the single zero
					// terminator. Shorter ids are taken as padded to 20 bytes, which puts it at 20
					// + 20 = 40.
					endPosition ++;
				}
			}

			/* We have to read, unfortunately, the remember flag here to get the correct
			 * point in the array to traverse for the password.
			 */ 
			bRemember = encodedLogon[endPosition] == 0 ? false : true;

            
			// Move one along to prepare for the password!
			endPosition += 1;

			// The password starts right after the remember byte, and its first two bytes choose
			// Unicode or single-byte, as for the user id.
			startPosition = endPosition;

			if (encodedLogon[startPosition] == 255 && encodedLogon[startPosition + 1] == 254)
			{
				/*
				 * UNICODE
				 */

				startPosition += 2;
				endPosition += 2;
				
				// The zero padding that GetStringBytes adds after the password supplies the
				// two-byte terminator this scan stops at.
				while (encodedLogon[endPosition] != 0 ||
					encodedLogon[endPosition + 1] != 0)
				{
					endPosition +=1;
				}

				endPosition += 2;

				// Get the unicode password here, from startPosition to endPosition - startPosition
				password = unicode.GetString(encodedLogon, startPosition, endPosition - startPosition);
				// Strip out the 0xFF,0xFD pair at the end of strings if they exist.
				password = StripInvalidCharacters(password);
				password = password.TrimEnd('\0');
			}
			else
			{
				/*
				 * NON UNICODE
				 */
				
				while (encodedLogon[endPosition] != 0)
				{
					endPosition +=1;
				}

				// Get the ascii password here, from startPosition to endPosition - startPosition
				password = ascii.GetString(encodedLogon, startPosition, endPosition - startPosition);
			}

			/*
			 * If bRemember is false, then clear the userId and password strings. 
			 * This prevents someone from returning a previous userId without the check box being
			 * checked, when the check box did not have a value saved within registry.
			 */
			if (bRemember == false)
			{
				userId = null;
				password = null;
			}
			
		}

		#endregion

		#region Get String Bytes
		/// <summary>
		/// Returns the bytes required to store the string.  
		/// Represented using FF FE at the head, followed by unicode string.
		/// </summary>
		/// <param name="inputString"></param>
		/// <returns></returns>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public byte[] GetStringBytes(string inputString)
		{       
			/* Expects unicode, appends Unicode BOM 0xFF, 0xFE to make
			 * a string confirmation possible in decoding whether the ascii terminator (0x00)
			 * is part of a conventional string, or the unicode terminator (0x00, 0x00).
			 */
			byte[] unicodeBOM = new byte[] { 0xff, 0xfe };
			// inputString must not be null. Reserves room for the chars plus a two-byte
			// terminator, at least 20 bytes. The array starts zeroed, so its unused tail is the
			// terminator and padding. Example: "bob" gives max(8, 20) = 20, plus the 2-byte marker
			// = 22 bytes.
			int userIdLength = (inputString.Length + 1) * 2;

			if (userIdLength < confusionByteLength)
			{
				userIdLength = confusionByteLength;
			}

			byte[] loginBytes = new byte[userIdLength + unicodeBOM.Length];

			UnicodeEncoding unicode = new UnicodeEncoding();
			// GetBytes emits no preamble, so the FF FE written above is the only marker.
			byte[] rgbInputString = unicode.GetBytes(inputString);

			unicodeBOM.CopyTo(loginBytes, 0);
			rgbInputString.CopyTo(loginBytes, unicodeBOM.Length);
			
			return loginBytes;
		}

		#endregion

		#region Fxn: BHRC4

		/// <summary>
		/// Runs an Rc4 stream encryption on the passed byte array.
		/// </summary>
		/// <returns>True</returns>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		public bool BHRC4(byte [] data, byte [] key)
		{
			// XORs data in place with a keystream derived from key, so running it again with the
			// same key restores the data. Only the first keyLength bytes of key are used, and a
			// shorter key throws. Always returns true.
			byte [] rgbS		= new byte[256];
			byte [] rgbKey		= new byte[256];

			for (int n = 0 ; n < 256 ; n++)
			{
				rgbS[n] = (byte)n;
				rgbKey[n] = key[n % keyLength];
			}

			// iIndex1 leaves the setup loop at 256, so the first output step uses index 1. iIndex2
			// is carried from the setup into the output loop without being reset; saved values
			// were produced this way and depend on it.
			int iIndex1 = 0, iIndex2 = 0;
			for (iIndex1 = 0 ; iIndex1 < 256 ; iIndex1++)
			{
				iIndex2 = (iIndex2 + rgbS[iIndex1] + rgbKey[iIndex1]) % 256;
				byte by	= rgbS[iIndex1];
				rgbS[iIndex1] = rgbS[iIndex2];
				rgbS[iIndex2] = by;
			}

			byte byData = 0;
			for (int n = 0 ; n < data.Length ; n++)
			{
				iIndex1 = (iIndex1 + 1) % 256;
				iIndex2 = (iIndex2 + rgbS[iIndex1]) % 256;
				byte by = rgbS[iIndex1];
				rgbS[iIndex1] = rgbS[iIndex2];
				rgbS[iIndex2] = by;
				byData = rgbS[(rgbS[iIndex1] + rgbS[iIndex2]) % 256];
				data[n] = (byte)(data[n] ^ byData);
			}

			return true;
		}

		#endregion

		#region Strip Invalid Characters
		/// <summary>
		/// Strip out the last 0xFF, 0xFD pair if they exist.
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
		private string StripInvalidCharacters(string input)
		{
			// input must be non-empty, because an empty string throws here. At most one trailing
			// U+FFFD char is removed.
			char[] sub = input.ToCharArray(input.Length - 1, 1);

			if (sub[0] == '\xFFFD')
			{
				return input.Remove(input.Length - 1, 1);
			}
			else
			{
				return input;
			}
		}
		#endregion

        [System.Obsolete("Use the Encryption class in VelvoLia instead")]
        public class CPEncryption
        {
            /// <summary>
            /// Encrypts byte array with given Key and IV. Returns a byte array.
            /// </summary>
            [System.Obsolete("Use the Encryption class in VelvoLia instead")]
            public static byte[] Encrypt(byte[] clearData, byte[] Key, byte[] IV)
            {
                // Rijndael keeps its defaults, CBC mode and PKCS7 padding. The Key must be 16, 24
                // or 32 bytes and the IV 16 bytes, or the setters throw.
                MemoryStream ms = new MemoryStream();
                Rijndael alg = Rijndael.Create();
                alg.Key = Key;
                alg.IV = IV;

                CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);

                cs.Write(clearData, 0, clearData.Length);

                // Close flushes the final padded block into ms, so ToArray has to come after it.
                // MemoryStream.ToArray still works on a closed stream.
                cs.Close();
                byte[] encryptedData = ms.ToArray();

                return encryptedData;
            }

            /// <summary>
            /// Encrypts a string with a given password. Returns an encrypted string.
            /// </summary>
            [System.Obsolete("Use the Encryption class in VelvoLia instead")]
            public static string Encrypt(string clearText, string Password)
            {
                // The text is encoded as UTF-16LE, and Decrypt(string, string) decodes with the
                // same encoding.
                byte[] clearBytes = System.Text.Encoding.Unicode.GetBytes(clearText);

                byte[] SALT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, SALT);

                // C# evaluates arguments left to right, so the 32-byte key is taken before the
                // 16-byte IV. Decrypt must request them in the same order to get the same values.
                byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));

                return Convert.ToBase64String(encryptedData);
            }


            /// <summary>
            /// Decrypts an encrypted byte array with given Key and IV. Returns clear text.
            /// </summary>
            [System.Obsolete("Use the Encryption class in VelvoLia instead")]
            public static byte[] Decrypt(byte[] cipherData, byte[] Key, byte[] IV)
            {
                MemoryStream ms = new MemoryStream();
                Rijndael alg = Rijndael.Create();

                alg.Key = Key;
                alg.IV = IV;
                CryptoStream cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
                cs.Write(cipherData, 0, cipherData.Length);

                // Close finishes the decryption and removes the padding; a wrong key or altered
                // data can make it throw CryptographicException.
                cs.Close();
                byte[] decryptedData = ms.ToArray();

                return decryptedData;
            }


            /// <summary>
            /// Converts an encrypted string to clear text using the specified password.
            /// </summary>
            [System.Obsolete("Use the Encryption class in VelvoLia instead")]
            public static string Decrypt(string cipherText, string Password)
            {
                // cipherText must be Base64, as produced by Encrypt(string, string); any other
                // text makes FromBase64String throw FormatException.
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                byte[] SALT = new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
                PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, SALT);

                byte[] decryptedData = Decrypt(cipherBytes, pdb.GetBytes(32), pdb.GetBytes(16));

                return System.Text.Encoding.Unicode.GetString(decryptedData);
            }
        }
	}

}
