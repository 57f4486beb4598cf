/*
 * Upload message that wraps FileTransferInfo as one header, with the file bytes as the body.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices.FileTransfer
{
    [MessageContract]
    public class UploadFileMessage
    {
        [MessageHeader]
        public FileTransferInfo fileInfo;

        [MessageBodyMember]
        public Byte[] fileData;
    }
}
