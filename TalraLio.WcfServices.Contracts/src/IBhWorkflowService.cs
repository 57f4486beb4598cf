/*
 * Declares the session-required WCF contract for setting up workflows: creating, updating and
 * deleting them, checking that workflows, steps and step types exist, managing groups,
 * destinations, escalations, sort order and step options, and reading workflow data through name
 * and description filters. Most operations allow a client transaction to flow in, so a caller's
 * changes across several calls can commit or roll back together when the binding supports it. A
 * second region lets callers list tasks that can escalate and set their escalate indicator.
 * TransactionStatus sits alongside as a plain enum.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using TalraLio.Core;
using TalraLio.Core.WCF.DataTypes.Workflow;
using TalraLio.NetCommon;

namespace TalraLio.WcfServices
{
    [ServiceContract(SessionMode = SessionMode.Required)]
    public interface IBhWorkflowService
    {
        #region Workflow Setup
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void CreateWorkflow(WorkflowDataEx workflowData, int locale);
        
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateWorkflow(WorkflowDataEx workflowData, int locale);

        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool DoesWorkflowExist(Guid guid);

        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool DoesWorkflowStepExist(Guid workflowGuid, Guid workflowStepGuid);

        [OperationContract]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool DoesWorkflowStepTypeExist(Guid guid);


        /// <summary>
        /// Workflow guids arrive as strings here and in several later operations, while the
        /// existence checks and step queries take Guid values, so a caller must format the guid
        /// itself.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void AddGroupToWorkflow(string workflowGuid, string groupName, int locale);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void RemoveGroupFromWorkflow(string workflowGuid, string groupName, int locale);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateWorkflowDestination(string workflowGuid, string destinationName, bool destinationIsUser, int locale);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void DeleteWorkflow(string workflowGuid);

        /// <summary>
        /// Takes Guid values in a list, unlike DeleteWorkflow, which takes a single guid as a
        /// string.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void DeleteWorkflows(List<Guid> workflowsToDelete);

        /// <summary>
        /// Parameter names, including WorkflowGuidTo, become element names in the SOAP message, so
        /// renaming any of them breaks clients built from the existing contract.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateWorkflowEscalation(string workflowGuidFrom, string WorkflowGuidTo, DateTime escalateIfNotCompletedBy, bool includeWeekends, int escalateWarningMinutes, bool warnEscalationOccurred);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void DeleteWorkflowEscalation(string workflowGuidFrom, string workflowGuidTo);



        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<WorkflowData> GetWorkflows(string matchingName, string matchingDescription, int locale);

        /// <summary>
        /// Unlike its neighbours, it declares no fault contract, so the faults it raises are not
        /// described as typed faults in the service metadata.
        /// </summary>
        [OperationContract()]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        WorkflowData GetWorkflowInformation(String workflowGuid, int locale);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<GroupData> GetWorkflowGroupsAndUsers(string matchingName, string matchingDescription, int locale);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<FolderData> GetWorkflowDestinations(string matchingName, string matchingDescription, int locale);

		[OperationContract()]
		[FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateWorkflowSortOrder(List<Guid> workflowSortOrder);

        /// <summary>
        /// The default locale of 0 applies only to C# callers that compile against this interface;
        /// defaults are not carried in the WSDL, so clients built from generated proxies must pass
        /// a value.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<WorkflowStepType> GetAvailableWorkflowStepTypes(int locale = 0);

        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        Guid GetTypeOfWorkflowStep(Guid workflowGuid, Guid workFlowStep);

        /// <summary>
        /// Returns true if destinationGuid is an Authors Files Folder, else false
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        bool IsDestinationAuthorsFolder(Guid destinationGuid);

        /// <summary>
        /// Adds a new workflow step type to the step table with specified options
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void AddStepType(Guid stepTypeGuid, string stepTypeName, Guid iconGuid, List<WorkflowStepOptionType> optionTypes);

        /// <summary>
        /// Returns the selected option values for the specified workflow step in the specified workflow.
        /// </summary>
        /// <param name="workflowId">The id of the workflow</param>
        /// <param name="workflowStepId">The step id for the workflow step</param>
        /// <returns>A list of WorkflowStepOption objects populated with the option type guid and the value for the option.</returns>
        [OperationContract()]
        [FaultContract(typeof(FaultException))]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        List<WorkflowStepOption> GetWorkflowStepOptions(Guid workflowId, Guid workflowStepId);

        #endregion

        #region Workflow Outsourced Steps

        /// <summary>
        /// Without a TransactionFlow attribute, this operation uses the NotAllowed default, so a
        /// caller's transaction does not flow into it.
        /// </summary>
        [OperationContract()]
        List<TaskEscalationData> GetTasksThatCanEscalate();

        [OperationContract()]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        void UpdateTaskEscalateIndicator(Guid taskGuid, EscalateIndicator escalateIndicator);

        #endregion
    }

    /// <summary>
    /// Values follow declaration order, so Pending is 0 and Warning is 5; inserting or reordering
    /// members changes the numbers that casts or stored integers rely on.
    /// </summary>
    public enum TransactionStatus
    {
        Pending,
        InProgress,
        Succeeded,
        Failed,
        Error,
        Warning,
    }
}
