/*
 * Identifies a file for transfer by guid and integer type, together with the caller's identity
 * token. UploadFileMessage nests it whole as a single header.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices.FileTransfer
{
    /// <summary>
    /// Serializable as well as a message contract, so it can also be handled by Serializable-based
    /// formatters.
    /// </summary>
    [MessageContract,Serializable()]
    public class FileTransferInfo
    {
        [MessageHeader]
        public IdentityToken identity;

        [MessageHeader]
        public Guid fileGuid;

        [MessageHeader]
        public int fileType;
    }
}
