/*
 * Declares the WCF contract for string security tokens: issuing one for a set of claims with a use
 * count and an expiry date, validating a token or reading its details, and removing tokens for a
 * claim. Each operation allows transaction flow.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
#region using TalraLio
using TalraLio.NetCommon;
using TalraLio.Core.WCF.DataTypes.Security;
#endregion

namespace TalraLio.WcfServices
{
	[ServiceContract]
	public interface ISecurityTokenService
	{
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
        string GenerateSecurityToken(IEnumerable<BHSecurityClaim> requestedClaims, int uses, DateTime expiryDate);


		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
        BHSecurityTokenValidationResult ValidateToken(string tokenToValidate);

		/// <summary>
		/// Returns the same result type as ValidateToken for the same token string.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
        BHSecurityTokenValidationResult GetTokenDetails(string tokenToValidate);
	
		[OperationContract]
		[FaultContract(typeof(FaultException))]
		[TransactionFlow(TransactionFlowOption.Allowed)]
        void RemoveSecurityTokenForClaim(BHSecurityClaim claimToRemove);
	}

}
