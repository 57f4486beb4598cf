/*
 * Declares string encryption and decryption plus registry writes and reads under two roots, LM and
 * CU.
 */
namespace TalraLio.Core
{
    public interface IDataEncrypt
    {
        /// <summary>
        /// Callers that pass no entropy share DataProtector.DefaultEntropyString, as
        /// SecureStringHelper does.
        /// </summary>
        string Encrypt(string value, string entropyStr = DataProtector.DefaultEntropyString);
        string Decrypt(string value, string entropyStr = DataProtector.DefaultEntropyString);
        void WriteToLMRegistry(string data, string key, string valueName);
        void WriteToCURegistry(string data, string key, string valueName);
        string ReadFromLMRegistry(string key, string valueName);
        string ReadFromCURegistry(string key, string valueName);
    }
}
