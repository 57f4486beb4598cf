/*
 * Contract for getting Streams that create or open BHF files, with site encryption details given
 * through either SetEncryptionDetails overload.
 */
namespace TalraLio.Audio.FileConverter.Bhf
{
    using System.IO;

    using TalraLio.Core;

    public interface IBhfStreamProvider
    {
        void SetEncryptionDetails(SiteData siteData);
        void SetEncryptionDetails(byte[] siteId, EncryptionMode encryptionMode);
        Stream Create(string filePath);
        Stream Open(string filePath);
    }
}
