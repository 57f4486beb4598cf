/*
 * Bundles an auxiliary file's metadata, an identity token and the file's bytes into one data
 * contract for upload.
 */
using System.Runtime.Serialization;

namespace TalraLio.Core.DataContracts.FileTransfer
{
    [DataContract]
    public class UploadAuxiliaryFileInfo
    {
        [DataMember]
        public AuxiliaryFileInfo2 auxFileInfo;

        [DataMember]
        public IdentityToken identity;

        [DataMember]
        public byte[] fileData;
    }
}
