using System.ServiceModel;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service contract for the Dictation Service (pre v3.1)
    /// </summary>
    [ServiceContract]
    public interface IBhDictationService
    {
        /// <summary>
        /// Submits a dictation to the dictation service - will return as soon as the dictation has been stored on disk
        /// </summary>
        /// <param name="msg">Submit dictation message</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void SubmitDictation(SubmitDictationMessage msg);

        /// <summary>
        /// Submits a dictation to the dictation service - will return only when the dictation has been processed and put in the incoming folder
        /// </summary>
        /// <param name="msg">Submit dictation message</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void SubmitDictationSync(SubmitDictationMessage msg);

        /// <summary>
        /// Stores a plaintext dictation on the server and puts a directory in the inbox.
        /// Will return as soon as the plaintext dictation has been stored.
        /// </summary>
        /// <param name="msg">Submit plaintext dictation message</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void SubmitPlainDictation(SubmitPlainDictationMessage msg);

        /// <summary>
        /// Stores a plaintext dictation on the server and puts a directory in the inbox.
        /// Will return only when the plaintext dictation has been stored and processed.
        /// </summary>
        /// <param name="msg">Submit plaintext dictation message</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void SubmitPlainDictationSync(SubmitPlainDictationMessage msg);
    }
}
