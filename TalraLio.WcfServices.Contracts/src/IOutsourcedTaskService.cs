using System;
using System.ServiceModel;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// This interface encapsulates all of the functionality associated with interacting with outsourced tasks and routing workflows.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IOutsourcedTaskService
    {
        #region Outsource Steps
        /// <summary>
        /// Requires a session like the other task contracts; any legal order between states is
        /// enforced by the service.
        /// </summary>
        [OperationContract()]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void SetTaskState(Guid taskGuid, OutsourceTaskState newState);
        #endregion
    }
}
