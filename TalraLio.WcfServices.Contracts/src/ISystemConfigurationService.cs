/*
 * Declares one operation that returns the user portal address as a Uri, with transaction flow
 * allowed.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices
{
	[ServiceContract]
	public interface ISystemConfigurationService
	{
		#region User Portal Address
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		Uri GetUserPortalAddress();
		#endregion
	}
}
