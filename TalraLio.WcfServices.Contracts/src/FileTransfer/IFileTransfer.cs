/*
 * Declares the WCF contract for moving files tied to tasks: uploading and downloading files and
 * auxiliary files, linking them to a task, listing them, copying them from one task to another,
 * deleting them, checking a user's access and marking one as printed. Several operations come in
 * pairs where the older one carries Obsolete and names its numbered successor, and both remain on
 * the contract and callable. Most public operations take an IdentityToken or a message object,
 * while their Internal counterparts take bare guids. No session mode is set, so each call stands
 * alone.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using TalraLio.Core;
using TalraLio.Core.DataContracts.FileTransfer;
using TalraLio.Core.WCF.DataTypes;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices.FileTransfer
{
	[ServiceContract]
	public interface IFileTransfer
	{
		#region HpDocScan
		[OperationContract()]
		[FaultContract(typeof(BhErrorCode))]
        void UploadFile(UploadFileMessage message);

		/// <summary>
		/// Obsolete only raises a compiler warning for callers; WCF still exposes the operation, so
		/// existing clients can keep calling it.
		/// </summary>
		[OperationContract]
		[Obsolete("This method has been superseded by UploadAuxiliaryFile2")]
		[FaultContract(typeof(BhErrorCode))]
		void UploadAuxiliaryFile(UploadAuxiliaryFileMessage message);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		void UploadAuxiliaryFile2( UploadAuxiliaryFileInfo uploadAuxFileInfo );

		[OperationContract]
		[Obsolete("This method has been superseded by UploadAuxiliaryFileInternal2")]
		[FaultContract(typeof(FaultException))]
		void UploadAuxiliaryFileInternal(UploadAuxiliaryFileInternalMessage message);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void UploadAuxiliaryFileInternal2( UploadAuxiliaryFileInfo auxFileInfo );

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		DownloadFileMessage DownloadFile(FileTransferInfo fileInfo);

		/// <summary>
		/// The out parameter travels back in the reply message, so the whole file arrives as one
		/// byte array rather than as a stream.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void DownloadFileInternal(Guid fileGuid, out byte[] fileStream);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		DownloadFileMessage DownloadAuxiliaryFile(DownloadAuxiliaryFileMessage message);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		DownloadFileMessage DownloadAuxiliaryFileInternal(DownloadAuxiliaryFileMessage message);

		[OperationContract]
		[Obsolete("This method has been superseded by LinkAuxiliaryFile2")]
		[FaultContract(typeof(BhErrorCode))]
		void LinkAuxiliaryFile(IdentityToken identity, Guid taskGuid, AuxiliaryFileInfo fileInfo);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		void LinkAuxiliaryFile2( IdentityToken identity, Guid taskGuid, AuxiliaryFileInfo2 fileInfo );

		[OperationContract]
		[Obsolete("This method has been superseded by ListAuxiliaryFiles2")]
		[FaultContract(typeof(BhErrorCode))]
		List<AuxiliaryFileInfo> ListAuxiliaryFiles(IdentityToken identity, Guid taskGuid);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		List<AuxiliaryFileInfo2> ListAuxiliaryFiles2( IdentityToken identity, Guid taskGuid );

		[OperationContract]
		[Obsolete("This method has been superseded by ListAuxiliaryFilesInternal2")]
		[FaultContract(typeof(BhErrorCode))]
		List<AuxiliaryFileInfo> ListAuxiliaryFilesInternal(Guid taskGuid);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		List<AuxiliaryFileInfo2> ListAuxiliaryFilesInternal2(Guid taskGuid);

		/// <summary>
		/// Shares its signature and return type with ListAuxiliaryFilesInternal2, so clients must
		/// choose between them by name.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		List<AuxiliaryFileInfo2> ListAuxiliaryFilesInternal3(Guid taskGuid);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		void DeleteAuxiliaryFile(IdentityToken identity, Guid fileGuid);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		void DeleteAuxiliaryFileInternal(Guid fileGuid);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		void CopyAuxiliaryFiles(Guid sourceTaskGuid, Guid destTaskGuid);

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		void Ping();

		/// <summary>
		/// Answers with a plain bool for one file and user pair, leaving the whole decision to the
		/// service.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		bool CanUserAccessAttachment(Guid fileGuid, Guid userGuid);

		[OperationContract]
		[FaultContract(typeof(BhErrorCode))]
		void MarkAuxiliaryFileAsPrinted(Guid fileGuid);
		#endregion
	}
}
