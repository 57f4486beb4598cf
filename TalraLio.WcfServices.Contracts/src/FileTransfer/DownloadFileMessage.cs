/*
 * Download reply whose fileSize header travels alongside the raw file bytes in the body.
 */
using System.ServiceModel;

namespace TalraLio.WcfServices.FileTransfer
{
    [MessageContract]
    public class DownloadFileMessage
    {
        [MessageHeader]
        public long fileSize;

        [MessageBodyMember]
        public byte[] fileData;
    }
}
