using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service contract for the BhDispatcherService
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhDispatcherService
    {
        /// <summary>
        /// Submits a transaction to the Dispatcher service for execution
        /// </summary>
        /// <param name="xmlCommands">The transaction commands as XML</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void SubmitTransaction(
            string xmlCommands
            );

        /// <summary>
        /// Submits a transaction to the Dispatcher service for execution
        /// </summary>
        /// <param name="identityToken">Identity token</param>
        /// <param name="xmlCommands">The transaction commands as XML</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        void SubmitTransactionSecure(
            IdentityToken identityToken,
            string xmlCommands
            );
    }
}
