using System;
using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service contract for the Dictation Service (post v3.1) mostly to add multi chunked file support
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhDictationService2
    {
        /// <summary>
        /// Uploads a chunk of the plain text file until all data has been uploaded
        /// </summary>
        /// <param name="sessionId">Session id for this file upload</param>
        /// <param name="chunkData">Chunk of file data</param>
        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(BhErrorCode))]
        void UploadChunk(Guid sessionId, byte[] chunkData);

        /// <summary>
        /// Signifies that the upload has been completed and the md5 hash of the file can be checked
        /// </summary>
        /// <param name="sessionId">Session id for this file upload</param>
        /// <param name="md5FileHash">md5 hash of file to ensure upload works</param>
        [OperationContract(IsInitiating = false)]
        [FaultContract(typeof(BhErrorCode))]
        void CompleteUpload(Guid sessionId, string md5FileHash);

        /// <summary>
        /// Creates a temporary file to hold the chunks that are about to be uploaded. 
        /// This will also fill in information in the PlainDictationDetails about where the contents file should be located.
        /// </summary>
        /// <param name="sessionId">session id for this upload</param>
        /// <param name="task">The prefilled in plain dictation details, with a temporary contents file</param>
        /// <param name="customAttributes">Custom attributes to add to the dictation details</param>
        [OperationContract(IsInitiating = true)]
        [FaultContract(typeof(BhErrorCode))]
        void StartUpload(Guid sessionId, PlainDictationDetails task,
                            Dictionary<string, string> customAttributes);

    }
}
