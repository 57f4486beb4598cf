/*
 * Request message with no body; the identity token and the file guid both travel as SOAP headers.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices.FileTransfer
{
    [MessageContract]
    public class DownloadAuxiliaryFileMessage
    {
        [MessageHeader]
        public IdentityToken identity;

        [MessageHeader]
        public Guid fileGuid;
    }
}
