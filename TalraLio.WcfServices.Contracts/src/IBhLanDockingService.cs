using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.Core;

namespace TalraLio.WcfServices
{
    /// <summary>
    /// Service contract for BhLanDockingService
    /// </summary>
    [ServiceContract]
    public interface IBhLanDockingService
    {
        /// <summary>
        /// Get LanDocking Task Details for the given DSS file
        /// </summary>
        /// <param name="dssMetaData">DSSMetadata</param>
        /// <returns>LanDocking Task Details</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        LanDockingTaskDetails GetTaskDetails(DSSMetadata dssMetaData);

        /// <summary>
        /// Returns whether the LAN Docking Station is installed
        /// </summary>
        /// <returns>Whether the LDS is installed</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool IsLanDockingStationInstalled();

        /// <summary>
        /// Get LanDocking User Mappings
        /// </summary>
        /// <returns>LanDocking User Mapping list</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<LanDockingUserMapping> GetUserMappings();

        /// <summary>
        /// Get LanDocking Priority Mappings
        /// </summary>
        /// <returns>LanDocking Priority Mapping list</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<LanDockingPriorityMapping> GetPriorityMappings();

        /// <summary>
        /// Get LanDocking Workflow Mappings
        /// </summary>
        /// <returns>LanDocking Workflow Mapping list</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<LanDockingWorkflowMapping> GetWorkflowMappings();

        /// <summary>
        /// Get LanDocking Password Mappings
        /// </summary>
        /// <returns>LanDocking Password Mapping list</returns>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<LanDockingPasswordMapping> GetPasswordMappings();

        /// <summary>
        /// Update LanDocking User Mappings
        /// </summary>
        /// <param name="userMappings">LanDocking User Mapping list</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateUserMappings(List<LanDockingUserMapping> userMappings);

        /// <summary>
        /// Update LanDocking Workflow Mappings
        /// </summary>
        /// <param name="workflowMappings">LanDocking Workflow Mapping list</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateWorkflowMappings(List<LanDockingWorkflowMapping> workflowMappings);

        /// <summary>
        /// Update LanDocking Priority Mappings
        /// </summary>
        /// <param name="priorityMappings">LanDocking Priority Mapping list</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdatePriorityMappings(List<LanDockingPriorityMapping> priorityMappings);

        /// <summary>
        /// Update LanDocking Password Mappings
        /// </summary>
        /// <param name="passwordMappings">LanDocking Password Mapping list</param>
        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdatePasswordMappings(List<LanDockingPasswordMapping> passwordMappings);
    }
}
