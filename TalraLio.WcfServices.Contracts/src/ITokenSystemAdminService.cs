using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.NetCommon;
using System.ServiceModel.Security;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// This interface encapsulates all of the functionality associated with interacting core TalraLio features.
    /// </summary>
    [ServiceContract]
    public interface ITokenSystemAdminService
    {
        /// <summary>
        /// The token is passed in the call rather than as message credentials;
        /// MessageSecurityException is declared as a fault for it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [FaultContract(typeof(MessageSecurityException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<TextCommandGroupSetting> GetSpeechRecognitionTextCommandGroupSettingsWithToken(string token);

    }
}
