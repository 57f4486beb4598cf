/*
 * Icon upload message with the icon guid as a header and the image bytes as the body.
 */
using System;
using System.ServiceModel;

namespace TalraLio.WcfServices
{
    [MessageContract]
    public class IconUploadMessage
    {
        [MessageHeader]
        public string _iconGuid;

        [MessageBodyMember]
        public Byte[] _fileData;
    }
}
