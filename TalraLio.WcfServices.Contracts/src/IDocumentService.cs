/*
 * Declares one operation that returns a file as a stream for a given user, with a chunking
 * behaviour applied to downloads.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.NetCommon;
using TalraLio.Services.CustomBindings;



namespace TalraLio.WcfServices
{
	[ServiceContract]
	public interface IDocumentService
	{
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[ChunkingBehaviour(ChunkingDirection.Download)]
		System.IO.Stream DownloadDocument(Guid fileGuid, Guid userGuid);
	}
}
