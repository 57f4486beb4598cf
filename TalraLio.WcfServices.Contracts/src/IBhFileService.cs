using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service contract for the File service
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhFileService
    {
        /// <summary>
        /// Submits a file to the on-disk file cabinet
        /// </summary>
        /// <param name="fileGuid">Guid of the file</param>
        /// <param name="userGuid">Guid of the user</param>
        /// <param name="fileName">File name</param>
        /// <returns>File ID</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Mandatory)]
        int SubmitFile(
            string fileGuid,
            string userGuid,
            string fileName
            );

        /// <summary>
        /// Uploads an icon for use when rendering the web client
        /// </summary>
        /// <param name="uploadMessage">File details wrapped in an object</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void UploadIcon(
                IconUploadMessage uploadMessage
            );

        /// <summary>
        /// Downloads the data of the specified icon
        /// </summary>
        /// <param name="iconGuid">Guid of the icon</param>
        /// <param name="iconData">Icon data</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void DownloadIcon(
                string iconGuid,
                out byte[] iconData
            );
        
        /// <summary>
        /// Gets all the allowed file extensions included in the register at Allowed Extensions
        /// </summary>
        /// <returns>List of allowed file extensions in alphabetical order (as they were added)</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        List<string> ListAllowedFileExtensions();

        /// <summary>
        /// Edit allowed file extensions: Add / remove extensions
        /// </summary>
        /// <param name="editAllowedExtensionsMessage">Extension message</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void EditAllowedFileExtensions(
                FileExtensionAction editAllowedExtensionsMessage
            );
    }
}
