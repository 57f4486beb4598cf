using System.ServiceModel;
using System.ServiceModel.Security;
using TalraLio.NetCommon;
using System;
#region using TalraLio.Core
using TalraLio.Core;
#endregion

namespace TalraLio.WcfServices
{
    /// <summary>
    /// This interface encapsulates all of the functionality associated with interacting with the task engine.
    /// </summary>
    [ServiceContract (SessionMode = SessionMode.Required)]
    public interface ITokenTaskService
    {
        /// <summary>
        /// A token is sent with each call, and the session must be open before the first call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [FaultContract(typeof(MessageSecurityException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool SubmitSpeechRecognitionCorrection(string token, Guid taskId, string correctionText);

    }

}
