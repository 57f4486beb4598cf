/*
 * Declares the WCF contract for payment portal orders: sending order data, fetching the next
 * pending order id and an order's details, reporting an order as failed or complete, and reading a
 * key for each provider name. Each operation allows transaction flow.
 */
using System;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
	/// <summary>
	/// This interface encapsulates all of the functionality associated with interacting with the Payment Portal service.
	/// </summary>
	[ServiceContract]
	public interface IPaymentPortalService
	{
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void SendOrderInformation( OrderInfo data );

		/// <summary>
		/// The nullable return lets the service answer without an id.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		Guid? GetNextPendingOrderId();

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		CompanyOrderDetail GetOrderInformation( Guid orderGuid );

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void OrderFailed( Guid orderId );

		/// <summary>
		/// The parameter name is part of the wire contract, so renaming it breaks existing clients.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		void OrderComplete( Guid orderIdvar );

		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
		string GetProviderSecurityKey( string providerName );
	}
}
