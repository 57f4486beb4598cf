/*
 * Contract for creating, opening and querying BHF COM files; BhfFileHelper applies stored site
 * details to the length and password queries but not to Create or Open.
 */
namespace TalraLio.Audio.FileConverter.Bhf
{
    using TalraLio.Core;
    using TalraLio.Interop2;
    
    public interface IBhfFileHelper
    {
        void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode);
        IBHCommand Create();
        IBHCommand Open(string fileName);
        int GetLengthOfBhfFile(string fileName);
        bool IsPasswordProtected(string filePath);
    }
}
