/*
 * Extends UploadAuxiliaryFileMessage with an ownerGuid header; the inherited headers and the byte
 * body are kept unchanged.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices.FileTransfer
{
    [MessageContract]
    public class UploadAuxiliaryFileInternalMessage : UploadAuxiliaryFileMessage
    {
        [MessageHeader]
        public Guid ownerGuid;
    }
}
