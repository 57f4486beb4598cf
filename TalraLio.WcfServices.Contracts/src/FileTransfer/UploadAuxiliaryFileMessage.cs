/*
 * Upload message for an auxiliary file: the task guid, file description and identity token travel
 * as headers, and the file content forms the body.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices.FileTransfer
{
    [MessageContract]
    public class UploadAuxiliaryFileMessage
    {
        [MessageHeader]
        public Guid taskGuid;

        [MessageHeader]
        public AuxiliaryFileInfo auxFileInfo;

        [MessageHeader]
        public IdentityToken identity;

        [MessageBodyMember]
        public Byte[] fileData;
    }
}
