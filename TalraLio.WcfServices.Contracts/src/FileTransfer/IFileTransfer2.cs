/*
 * Defines a session-based chunked transfer: an upload opens with StartUpload and continues with
 * UploadChunk and UploadComplete for the file id, while a download opens with StartDownload and
 * reads ranges with DownloadChunk. Non-initiating operations fail unless a session was opened
 * first.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.Core.DataContracts.FileTransfer;

namespace TalraLio.WcfServices.FileTransfer
{
	[ServiceContract( SessionMode = SessionMode.Required )]
	public interface IFileTransfer2
	{
		/// <summary>
		/// Name gives each StartUpload overload its own distinct wire operation.
		/// </summary>
		[OperationContract( Name = "NoIdentity", IsInitiating = true )]
		void StartUpload( AuxiliaryFileInfo2 auxFileInfo, byte[] chunkData );

		[OperationContract( Name = "WithIdentity", IsInitiating = true )]
		void StartUpload( AuxiliaryFileInfo2 auxFileInfo, IdentityToken identity, byte[] chunkData );

		[OperationContract( IsInitiating = false )]
		[FaultContract( typeof( BhErrorCode ) )]
		void UploadChunk( Guid fileId, byte[] chunkData );

		[OperationContract( IsInitiating = false )]
		[FaultContract( typeof( BhErrorCode ) )]
		void UploadComplete( Guid fileId );

		[OperationContract( IsInitiating = true )]
		[FaultContract( typeof( BhErrorCode ) )]
		long StartDownload( Guid fileId );

		/// <summary>
		/// Takes no file id, so it reads the file chosen by StartDownload in this session.
		/// </summary>
		[OperationContract( IsInitiating = false )]
		[FaultContract( typeof( BhErrorCode ) )]
		byte[] DownloadChunk( long offset, int size );

		[OperationContract( IsInitiating = false )]
		[FaultContract( typeof( BhErrorCode ) )]
		void CompleteDownload();
	}
}
